/*
 * Builds an 8x8 map of the squares reachable by L-shaped jumps of one and two squares, as a knight
 * moves in chess. MutarePosibila passes each of the eight offsets to miscareCal, which writes into
 * the shared array r.
 */
using UnityEngine;

public class Cal : piese
{
    public override bool[,] MutarePosibila()
    {
        bool[,] r = new bool[8, 8];

        miscareCal(CurentX - 1, CurentY + 2, ref r);
        miscareCal(CurentX + 1, CurentY + 2, ref r);

        miscareCal(CurentX + 2, CurentY + 1, ref r);
        miscareCal(CurentX + 2, CurentY - 1, ref r);

        miscareCal(CurentX - 1, CurentY - 2, ref r);
        miscareCal(CurentX + 1, CurentY - 2, ref r);

        miscareCal(CurentX - 2, CurentY + 1, ref r);
        miscareCal(CurentX - 2, CurentY - 1, ref r);

        return r;
    }

    public void miscareCal(int x, int y, ref bool[,] r)
    {

        // Offsets off the board are dropped; from (0,0) only (1,2) and (2,1) pass this check.
        if (x >=0 && x <8 && y >=0 && y <8)
        {
            piese p = tabla.Instance.piesele[x, y];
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
            }
        }
    }

}
