/*
 * Button handler that loads the scene two build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Revansa2 : MonoBehaviour
{
    public void revansa2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 2);
    }
}
