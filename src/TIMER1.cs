/*
 * Counts TimpCurent down in real seconds and shows it in Timer as mm:ss, but only on frames when
 * the main camera is at z = -9.5. Once the time reaches zero, it loads the scene two build indices
 * after the active one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TIMER1 : MonoBehaviour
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
        // This is fixed text, so it matches only the default TimpInceput of 1200 until the first
        // counting frame rewrites it.
        Timer.text = "20:00";
    }

    // Update is called once per frame
    void Update()
    {
        if (Camera.main.transform.position.z == -9.5f)
        {
            TimpCurent -= 1 * Time.deltaTime;
            // The cast binds before % and /, so the fraction is dropped. For example, 605.7 gives
            // secunde 5 and minute 10, which shows as "10:05".
            secunde = (int)TimpCurent % 60;
            minute = (int)TimpCurent / 60;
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

        // This check sits outside the camera test, so it runs on every frame.
        if (TimpCurent <= 0)
        {
             SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
        }
    }
}
