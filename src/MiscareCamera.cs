using UnityEngine;

public class MiscareCamera : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Once a move is made the main camera turns to the side to move: white's view (poz1, rot1)
        // while jucator is true, black's (poz2, rot2) otherwise. The clocks follow its z.
        if(tabla.Instance.samiscat)
        {
            if(tabla.Instance.jucator)
            {
                transform.position=tabla.poz1;
                transform.rotation=tabla.rot1;
            }
            else
            {
                transform.position=tabla.poz2;
                transform.rotation=tabla.rot2;
            }
        }
    }
}
