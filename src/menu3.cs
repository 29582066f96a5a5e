/*
 * Button handler that loads the scene four build indices before the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu3 : MonoBehaviour
{
    public void meniu3()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 4);
    }
}
