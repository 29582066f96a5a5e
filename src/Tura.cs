/*
 * Builds the moves along straight lines from (CurentX, CurentY) on the 8x8 tabla.Instance.piesele
 * grid. Each of the four rays walks outward and marks empty squares. It also marks the first piece
 * of the other colour, then stops at any piece or at the board edge.
 */
using UnityEngine;

public class Tura : piese
{
    public override bool[,] MutarePosibila() {

        // A true entry is a reachable square. Every other entry stays false, including the piece's
        // own square.
        bool[,] r = new bool[8, 8];

        piese pc;

        // Partea din fata
        int i = CurentX;
        while (true)
        {
            // The index steps before the bounds check, so the starting square is never examined
            // and the loop ends before indexing past 7.
            i++;
            if (i >= 8)
                break;

            pc = tabla.Instance.piesele[i, CurentY];
            if (pc == null)
                r[i, CurentY] = true;
            else
            {
                // An opposing piece can be captured, but a same-coloured one cannot. Either way
                // this ray ends at the first occupied square.
                if (pc.esteAlb != esteAlb)
                    r[i, CurentY] = true;

                break;
            }
        }

        // Partea din spate
        i = CurentX;
        while (true)
        {
            i--;
            if (i < 0)
                break;

            pc = tabla.Instance.piesele[i, CurentY];
            if (pc == null)
                r[i, CurentY] = true;
            else
            {
                if (pc.esteAlb != esteAlb)
                    r[i, CurentY] = true;

                break;
            }
        }

        // Stanga
        i = CurentY;
        while (true)
        {
            i++;
            if (i >= 8)
                break;

            // These two rays vary the second index while the first index is held at CurentX.
            pc = tabla.Instance.piesele[CurentX, i];
            if (pc == null)
                r[CurentX, i] = true;
            else
            {
                if (pc.esteAlb != esteAlb)
                    r[CurentX, i] = true;

                break;
            }
        }

        // Dreapta
        i = CurentY;
        while (true)
        {
            i--;
            if (i < 0)
                break;

            pc = tabla.Instance.piesele[CurentX, i];
            if (pc == null)
                r[CurentX, i] = true;
            else
            {
                if (pc.esteAlb != esteAlb)
                    r[CurentX, i] = true;
                
                break;
            }
        }

        // For example, with one opposing piece at (3,0), a piece at (0,0) gets (1,0), (2,0) and
        // (3,0) along the first ray. The squares beyond (3,0) stay false.
        return r;
    }
}
