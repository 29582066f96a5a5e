/*
 * Button handler that closes the running application through Application.Quit.
 */
using UnityEngine;

public class exitgame : MonoBehaviour
{
    public void quitgame()
    {
        Application.Quit();
    }
}
