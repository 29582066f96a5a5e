// Stand-in for the Unity engine, which is not served here and is not rebuilt: the camera, physics,
// input and the other engine services, with only the members that the game's scripts and the
// example call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                Camera[] cameras = FindObjectsOfType<Camera>();
                return cameras.Length > 0 ? cameras[0] : null;
            }
        }

        // The stand-in's screen looks straight down on the world, one screen unit to a world
        // unit: the point (x, y) on the screen is the world point (x, 0, y).
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, transform.position.y, pos.y), new Vector3(0, -1, 0));
    }

    public static class Physics
    {
        // Hits the flat area that an active object on a masked layer spans: its localScale in x and
        // z, centred on its position.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            foreach (GameObject g in Player.scene)
            {
                Transform t = g.transform;
                float distance = (t.position.y - ray.origin.y) / ray.direction.y;
                Vector3 point = ray.origin + ray.direction * distance;
                if (g.activeSelf && (layerMask & 1 << g.layer) != 0 && distance >= 0 && distance <= maxDistance
                    && System.Math.Abs(point.x - t.position.x) <= t.localScale.x / 2
                    && System.Math.Abs(point.z - t.position.z) <= t.localScale.z / 2)
                {
                    hitInfo.point = point;
                    return true;
                }
            }
            return false;
        }
    }

    public static class LayerMask
    {
        // In place of the project's layer settings, a name gets the next layer the first time it
        // is asked for.
        static readonly List<string> layers = new List<string> { "Default" };

        public static int NameToLayer(string layerName)
        {
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames) mask |= 1 << NameToLayer(name);
            return mask;
        }
    }

    public static class Input
    {
        internal static bool buttonDown;

        // Set by the host, where the mouse stands on the screen.
        public static Vector3 mousePosition { get; set; }

        // True only in the frame of the press.
        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        // Lines for the editor's scene view: the stand-in draws nothing.
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }
    }

    public static class Application
    {
        public static void Quit() => Player.Running = false;
    }
}
