/*
 * Computes one-step moves in all eight directions around the piece. A square is marked when it is
 * on the board and is either empty or held by the other colour.
 */
using UnityEngine;

public class Rege : piese
{
    public bool mutare = true;

    public override bool[,] MutarePosibila()
    {
        bool[,] r = new bool[8, 8];//initializare

        piese p;
        int x, y;

        x = CurentX - 1;
        y = CurentY + 1;
        // Row above: three squares from CurentX - 1 to CurentX + 1. The x bound check skips
        // columns off the board, so at x = 0 only two squares are read.
        if (CurentY != 7)
        {
            for (int i = 0; i < 3; i++)
            {
                if (x >= 0 && x < 8)
                {
                    p = tabla.Instance.piesele[x, y];
                    if (p == null)
                        r[x, y] = true;
                    else if (esteAlb != p.esteAlb)
                        r[x, y] = true;
                }
                x++;

            }
        }

        x = CurentX - 1;
        y = CurentY - 1;
        // The row below is handled the same way and is skipped entirely when y == 0.
        if (CurentY != 0)
        {
            for (int i = 0; i < 3; i++)
            {
                if (x >= 0 && x < 8)
                {
                    p = tabla.Instance.piesele[x, y];
                    if (p == null)
                        r[x, y] = true;
                    else if (esteAlb != p.esteAlb)
                        r[x, y] = true;
                }
                x++;

            }
        }

        // Left and right neighbours on the same row, each guarded against the board edge.
        if (CurentX != 0)
        {
            p = tabla.Instance.piesele[CurentX - 1, CurentY];
            if (p == null)
                r[CurentX - 1, CurentY] = true;
            else if (esteAlb != p.esteAlb)
                r[CurentX - 1, CurentY] = true;
        } 

        if (CurentX != 7)
        {
            p = tabla.Instance.piesele[CurentX + 1, CurentY];
            if (p == null)
                r[CurentX + 1, CurentY] = true;
            else if (esteAlb != p.esteAlb)
                r[CurentX + 1, CurentY] = true;
        }
        return r;
    }
}
