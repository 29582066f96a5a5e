/*
 * Button handler that loads the scene three build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Revansa3 : MonoBehaviour
{
    public void revansa3()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 3);
    }
}
