/*
 * Marks the squares of an 8 by 8 grid of flags: each true square gets a highlight at the centre
 * tabla gives for it, and AscundeHighlights hides them all. Hidden highlights stay in the pool for
 * reuse, so the pool only grows.
 */
using System.Collections.Generic;
using UnityEngine;

public class TablaHighlight : MonoBehaviour
{
    public static TablaHighlight Instance { set; get; }

    public GameObject prefabHighlight;

    public List<GameObject> highlighturi = new List<GameObject>();

    public void Start()
    {
        Instance = this;
    }

    /// <summary>
    /// Shows a highlight at the centre of each true square, reusing the hidden ones before making
    /// new ones.
    /// </summary>
    public void HighlightMiscari(bool[,] miscari)
    {
        for(int i = 0; i < 8; i++)
        {
            for(int j = 0; j < 8; j++)
            {
                if(miscari[i,j])
                {
                    Vector3 centru = tabla.Instance.PrimescCentru(i,j);

                    // Reuse the first hidden highlight, and make a new one only when none is free.
                    GameObject go = highlighturi.Find(h => !h.activeSelf);

                    if(go == null)
                    {
                        go = Instantiate(prefabHighlight, centru, prefabHighlight.transform.rotation);

                        highlighturi.Add(go);
                    }

                    // A reused highlight still stands where it was last shown.
                    go.transform.position = centru;

                    go.SetActive(true);
                }
            }
        }
    }

    public void AscundeHighlights()
    {
        foreach (GameObject go in highlighturi)
        {
            go.SetActive(false);
        }
    }
}
