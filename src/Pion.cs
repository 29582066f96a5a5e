/*
 * Computes pawn moves: white advances towards higher y, black towards lower y. A diagonal square
 * is marked only when it holds a piece of the other colour. The square ahead is marked only when
 * it is empty. A two-square advance is allowed only from the starting row, with both squares ahead
 * empty.
 */
using UnityEngine;

public class Pion : piese
{
    public override bool[,] MutarePosibila()
    {
        bool[,] r = new bool[8, 8];
        piese p, p2;
        if (esteAlb)
        {
            // Pentru piesele albe
            if (CurentX != 0 && CurentY != 7)
            {
                // The CurentX and CurentY guards keep both indices inside 0..7 before the diagonal
                // square is read.
                p = tabla.Instance.piesele[CurentX - 1, CurentY + 1];
                if (p != null && !p.esteAlb)
                    r[CurentX - 1, CurentY + 1] = true;
            }
            if (CurentX != 7 && CurentY != 7)
            {
                p = tabla.Instance.piesele[CurentX + 1, CurentY + 1];
                if (p != null && !p.esteAlb)
                    r[CurentX + 1, CurentY + 1] = true;
            }
            // Mutare in fata
            if (CurentY != 7)
            {
                p = tabla.Instance.piesele[CurentX, CurentY + 1];
                if (p == null)
                    r[CurentX, CurentY + 1] = true;
            }
            // 2 mutari in fata la inceput
            if (CurentY == 1)
            {
                // White's starting row is y == 1; from (4,1) this checks (4,2) and (4,3), and
                // marks (4,3) if both are empty.
                p = tabla.Instance.piesele[CurentX, CurentY + 1];
                p2 = tabla.Instance.piesele[CurentX, CurentY + 2];
                if (p == null && p2 == null)
                    r[CurentX, CurentY + 2] = true;
            }
        }
        else
        {
            // Piesele negre
            if (CurentX != 0 && CurentY != 0)
            {
                // Black captures mirror white's, stepping to y - 1 and requiring p.esteAlb to be
                // true.
                p = tabla.Instance.piesele[CurentX - 1, CurentY - 1];
                if (p != null && p.esteAlb)
                    r[CurentX - 1, CurentY - 1] = true;
            }
            if (CurentX != 7 && CurentY != 0)
            {
                p = tabla.Instance.piesele[CurentX + 1, CurentY - 1];
                if (p != null && p.esteAlb)
                    r[CurentX + 1, CurentY - 1] = true;
            }
            // Mutare in fata
            if (CurentY != 0)
            {
                p = tabla.Instance.piesele[CurentX, CurentY - 1];
                if (p == null)
                    r[CurentX, CurentY - 1] = true;
            }
            // 2 mutari in fata la inceput
            if (CurentY == 6)
            {
                // Black's starting row is y == 6, so the two-square advance lands on y == 4.
                p = tabla.Instance.piesele[CurentX, CurentY - 1];
                p2 = tabla.Instance.piesele[CurentX, CurentY - 2];
                if (p == null && p2 == null)
                    r[CurentX, CurentY - 2] = true;
            }
        }

        return r;
    }
}
