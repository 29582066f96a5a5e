/*
 * Abstract base for board pieces that stores grid position and colour; subclasses override
 * MutarePosibila to return their 8x8 move map.
 */
using UnityEngine;

public abstract class piese : MonoBehaviour
{
    public int CurentX { set; get; }
    public int CurentY { set; get; }
    public bool esteAlb;

    public void pozitie(int x, int y)
    {
        CurentX = x;
        CurentY = y;
    }

    public virtual bool[,] MutarePosibila()
    {
        return new bool[8, 8];
    }
}
