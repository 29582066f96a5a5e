/*
 * Button handler that loads the scene two build indices after the active one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Madaubatut : MonoBehaviour
{
    public void madaubatut()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }
}
