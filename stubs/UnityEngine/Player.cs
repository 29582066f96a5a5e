// Stand-in for the Unity engine, which is not served here and is not rebuilt: the player loop that
// the host runs, frame by frame, over the scenes in build order.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameTime = 1f / 64;

        static Action[] buildOrder;
        internal static List<GameObject> scene;
        internal static readonly List<Object> destroying = new List<Object>();
        internal static int active;
        internal static int? loading;

        public static bool Running { get; internal set; }

        // Makes the assets, then loads scene 0. Each scene is an action that makes its objects.
        public static void Start(Action assets, params Action[] scenes)
        {
            buildOrder = scenes;
            scene = null;
            loading = null;
            assets();
            Running = true;
            Load(0);
        }

        // One frame: the press of the mouse or of a button, the Update of each active behaviour,
        // then the frame's destroys, then the scene asked for in it.
        public static void Frame(bool mouseDown = false, Action button = null)
        {
            Time.deltaTime = FrameTime;
            Input.buttonDown = mouseDown;
            StartBehaviours();
            if (button != null) Run(button);
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                Run(b.update);
            Input.buttonDown = false;
            foreach (Object o in destroying)
            {
                Kill(o);
                if (o is GameObject g) scene.Remove(g);
            }
            destroying.Clear();
            if (loading != null)
            {
                int index = loading.Value;
                loading = null;
                Load(index);
            }
        }

        static void Load(int index)
        {
            foreach (GameObject g in scene ?? new List<GameObject>()) Kill(g);
            scene = new List<GameObject>();
            destroying.Clear();
            active = index;
            buildOrder[index]();
            StartBehaviours();
        }

        // Start runs once, before the first Update: for a scene's objects, as it is loaded.
        static void StartBehaviours()
        {
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (b.started) continue;
                b.started = true;
                b.update = Method(b, "Update");
                Run(Method(b, "Start"));
            }
        }

        static Action Method(MonoBehaviour b, string name)
        {
            MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return m == null ? null : (Action)Delegate.CreateDelegate(typeof(Action), b, m);
        }

        // A script's exception is written to standard error and the frame goes on, as Unity's
        // console logs it.
        static void Run(Action action)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
                foreach (Component c in g.components) c.destroyed = true;
        }
    }
}
