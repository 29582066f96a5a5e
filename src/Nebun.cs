/*
 * Computes diagonal sliding moves on the 8x8 grid in tabla.Instance.piesele. Each of the four
 * loops restarts from the piece's square, steps one diagonal square at a time and stops at the
 * board edge or at the first occupied square. Empty squares are marked, and an occupied one is
 * marked only if its colour differs; the loop ends either way, so a piece blocks further travel.
 */
using UnityEngine;

public class Nebun : piese
{
    public override bool[,] MutarePosibila()
    {
        bool[,] r = new bool[8, 8];
        piese p;
        int x = CurentX;
        int y = CurentY;

        // Up-left: x falls while y rises; from (2,5) it visits (1,6), then (0,7), and stops when x
        // reaches -1.
        while (true)
        {
            x--;
            y++;
            if (x < 0 || y >= 8) break;
            p = tabla.Instance.piesele[x, y];
            if (p == null)
            {
                r[x, y] = true;
            }
            else
            {
                if (esteAlb != p.esteAlb)
                {
                    r[x, y] = true;
                }
                break;
            }
        }

        // x and y must be reset before each direction, or the next loop would carry on from where
        // the previous one stopped.
        x = CurentX;
        y = CurentY;
        while (true)
        {
            x++;
            y++;
            if (x >= 8 || y >= 8) break;
            p = tabla.Instance.piesele[x, y];
            if (p == null)
            {
                r[x, y] = true;
            }
            else
            {
                if (esteAlb != p.esteAlb)
                {
                    r[x, y] = true;
                }
                break;
            }
        }

        x = CurentX;
        y = CurentY;
        while (true)
        {
            x--;
            y--;
            if (x < 0 || y < 0) break;
            p = tabla.Instance.piesele[x, y];
            if (p == null)
            {
                r[x, y] = true;
            }
            else
            {
                if (esteAlb != p.esteAlb)
                {
                    r[x, y] = true;
                }
                break;
            }
        }

        x = CurentX;
        y = CurentY;
        while (true)
        {
            x++;
            y--;
            if (x >= 8 || y < 0) break;
            p = tabla.Instance.piesele[x, y];
            if (p == null)
            {
                r[x, y] = true;
            }
            else
            {
                if (esteAlb != p.esteAlb)
                {
                    r[x, y] = true;
                }
                break;
            }
        }

        return r;
    }
}
