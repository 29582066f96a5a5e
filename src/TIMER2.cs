/*
 * Counts TimpCurent down in real seconds and shows it in Timer as mm:ss, but only on frames when
 * the main camera is at z = 17.5. Once the time reaches zero, it loads the next scene by build
 * index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TIMER2 : MonoBehaviour
{
    public float TimpInceput = 1200;
    public float TimpCurent;
    public int minute, secunde;
    public string timp;
    public Text Timer;

    // Start is called before the first frame update
    void Start()
    {
        TimpCurent = TimpInceput;
        Timer.text = "20:00";
    }

    // Update is called once per frame
    void Update()
    {
        if (Camera.main.transform.position.z == 17.5f)
        {
            // Subtracting deltaTime takes off one second per real second, whatever the frame rate.
            TimpCurent -= 1 * Time.deltaTime;
            secunde = (int)TimpCurent % 60;
            minute = (int)TimpCurent / 60;
            // A value divided by 10 is zero only below 10, and that picks which parts get a
            // leading zero. For example, 65.2 gives minute 1 and secunde 5, which shows as
            // "01:05".
            if (secunde / 10 == 0 && minute / 10 == 0)
            {
                timp = "0" + minute.ToString() + ":" + "0" + secunde.ToString();
            }
            else if (secunde / 10 != 0 && minute / 10 == 0)
            {
                timp = "0" + minute.ToString() + ":" + secunde.ToString();
            }

            else if (secunde / 10 == 0 && minute / 10 != 0)
            {
                timp = minute.ToString() + ":" + "0" + secunde.ToString();
            }

            else if (secunde / 10 != 0 && minute / 10 != 0)
            {
                timp = minute.ToString() + ":" + secunde.ToString();
            }

            Timer.text = timp;
        }

        // This fires at zero whether or not the camera is at the counting position.
        if (TimpCurent <= 0)
        {
             SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
