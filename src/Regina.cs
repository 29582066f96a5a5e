/*
 * Computes queen moves as eight independent rays: four along rows and columns, then four
 * diagonals. Each ray starts from the piece's square, advances one square per pass, and ends at
 * the board edge or at the first occupied square. That square is marked only when it holds the
 * other colour. All rays write into the same array r, so the result is their union.
 */
using UnityEngine;

public class Regina : piese
{

    public override bool[,] MutarePosibila()
    {
        // r starts all false; only squares reached by a ray are set to true.
        bool[,] r = new bool[8, 8];

        piese p;

        //Dreapta
        int x = CurentX;
        // Rightwards along the row: from x = 5 it reads x = 6 and x = 7, then stops when x reaches
        // 8.
        while (true)
        {
            x++;
            if (x >= 8)
                break;
            //Pt x-uri diferite
            p = tabla.Instance.piesele[x, CurentY];
            if (p == null)
            {
                r[x, CurentY] = true;
            }
            else
            {
                // A capture square is included, but break runs for either colour, so the ray never
                // passes through a piece.
                if (p.esteAlb != esteAlb)
                {
                    r[x, CurentY] = true;
                }
                break;
            }
        }

        //Stanga
        x = CurentX;
        // Leftwards. The x < 0 check must come before the array read, or the index would be out of
        // range.
        while (true)
        {
            x--;
            if (x < 0)
                break;

            p = tabla.Instance.piesele[x, CurentY];
            if (p == null)
            {
                r[x, CurentY] = true;
            }
            else
            {
                if (p.esteAlb != esteAlb)
                {
                    r[x, CurentY] = true;
                }
                break;
            }
        }

        //sus
        int y = CurentY;
        // The vertical rays change only y and keep the column at CurentX; y is reset to CurentY
        // before the downward ray.
        while (true)
        {
            y++;
            if (y >= 8)
                break;
            p = tabla.Instance.piesele[CurentX, y];
            if (p == null)
            {
                r[CurentX, y] = true;
            }
            else
            {
                if (p.esteAlb != esteAlb)
                {
                    r[CurentX, y] = true;
                }
                break;
            }
        }

        //Jos
        y = CurentY;
        while (true)
        {
            y--;
            if (y < 0)
                break;
            p = tabla.Instance.piesele[CurentX, y];
            if (p == null)
            {
                r[CurentX, y] = true;
            }
            else
            {
                if (p.esteAlb != esteAlb)
                {
                    r[CurentX, y] = true;
                }
                break;
            }
        }
        //In stanga sus
        x = CurentX;
        y = CurentY;
        // Diagonal rays change both coordinates each pass and stop as soon as either leaves 0..7.
        // From (6,1), up-left visits (5,2), (4,3) and so on to (0,7), then stops at (-1,8).
        while (true)
        {
            x--;
            y++;
            if (x < 0 || y >= 8)
                break;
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
        //In cadran dreapta sus
        x = CurentX;
        y = CurentY;

        // Up-right from (6,1) stops after (7,2), because x reaches 8 first.
        while (true)
        {
            x++;
            y++;
            if (x >= 8 || y >= 8)
                break;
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

        //In cadran stanga jos
        x = CurentX;
        y = CurentY;

        while (true)
        {
            x--;
            y--;
            if (x < 0 || y < 0)
                break;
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


        //Cadran dreapta jos
        x = CurentX;
        y = CurentY;
        // Down-right ends when x reaches 8 or y drops below 0, whichever comes first.
        while (true)
        {
            x++;
            y--;
            if (x >= 8 || y < 0)
                break;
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
