using UnityEngine;
using UnityEngine.SceneManagement;

public class REVANSA : MonoBehaviour
{
    public void Revansa()
    {
        // Relies on the build order: the match scene to replay must sit one place before the
        // current scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }
}
