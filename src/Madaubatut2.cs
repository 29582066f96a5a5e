/*
 * Button handler that loads the scene one build index after the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Madaubatut2 : MonoBehaviour
{
    public void madaubatut2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
