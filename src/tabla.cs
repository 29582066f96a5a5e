using System.Collections.Generic;
using UnityEngine;
public class tabla : MonoBehaviour
{

    public Canvas panou1;

    public Canvas panou2;

    /// <summary>
    /// Filled by pat: for each in-board neighbour of the king square, true when the king may not
    /// step there, because the square is attacked or holds a piece of the side to move.
    /// </summary>
    public bool[,] matricepat;

    /// <summary>
    /// Set false when MutaPiesa starts and true only once a permitted move has been applied to the
    /// board.
    /// </summary>
    public bool samiscat = false;

    /// <summary>
    /// Set when a rook of the given colour finishes a move on column 0 or 7 (estetura1 and
    /// estetura3 for column 0, estetura2 and estetura4 for column 7), or when a corner square of
    /// the next side to move no longer holds a rook. MutaPiesa reads them to clear the other rook's
    /// castling flag.
    /// </summary>
    public bool estetura1 = false;
    public bool estetura2 = false;
    public bool estetura3 = false;
    public bool estetura4 = false;

    public bool daca = false;

    /// <summary>
    /// Both poses are set in Start at x=4, the middle of the 8-unit board, and 10.5 units up: poz1
    /// at z=-9.5 on the row 0 side and poz2 at z=17.5 on the row 7 side. rot1 tilts 40 degrees
    /// about x, and rot2 does the same turned 180 degrees.
    /// </summary>
    public static Vector3 poz1;
    public static Vector3 poz2;

    public static Quaternion rot1;

    public static Quaternion rot2;


    /// <summary>
    /// Assigned to this board in Start; until Start has run it is null.
    /// </summary>
    public static tabla Instance { set; get; }

    public bool[,] PieseMancate=new bool[8,8];

    /// <summary>
    /// Target grid of the selected piece: it starts as MutarePosibila's result, gains castling
    /// squares, is narrowed by the check filters, and is then read by MutaPiesa. maiexistamutari
    /// also overwrites it while it searches for any legal move.
    /// </summary>
    public bool[,] MiscariPermise { set; get; }

    /// <summary>
    /// Board grid indexed [column, row], null on an empty square. Start allocates it before any
    /// spawn, because SpawneazaPiese writes into it.
    /// </summary>
    public piese[,] piesele { set; get; }

    /// <summary>
    /// Scratch grid inside pozitieSah that holds one attacker's MutarePosibila result; it is
    /// replaced with a fresh grid after each piece.
    /// </summary>
    public bool[,] PozitieSah = new bool[8, 8];

    /// <summary>
    /// After pozitieSah: the squares attacked by the side not to move, kept only on empty squares
    /// or squares holding a king. pat and the castling tests read it, and the check filters look
    /// the king square up in it.
    /// </summary>
    public bool[,] pozitiisah=new bool[8,8];
    
    /// <summary>
    /// True while white is to move. It starts true, so white moves first, and it flips once per
    /// applied move.
    /// </summary>
    public bool jucator = true;

    public bool jucator1 = true;

    /// <summary>
    /// Castling permissions. Tura1 pairs with the corner on column 7 and Tura2 with column 0, as
    /// the corner checks at the end of MutaPiesa and the castling tests in SelecteazaPiesa use
    /// them. RegeAlb and RegeNegru clear once that king has left its start square.
    /// </summary>
    public bool Tura1Alb = true;

    public bool Tura2Alb = true;

    public bool RegeAlb = true;

    public bool Tura1Negru = true;

    public bool Tura2Negru = true;

    public bool RegeNegru = true;


    /// <summary>
    /// Rotations passed to SpawneazaPiese: black pieces get yaw +90 and white pieces yaw -90.
    /// </summary>
    public Quaternion orientareNegru = Quaternion.Euler(0,90,0);

    public Quaternion orientareAlb = Quaternion.Euler(0,-90,0);



    /// <summary>
    /// One world unit per square. The offset moves from a square's corner to its centre;
    /// subtracting it, or truncating, turns a position back into an index.
    /// </summary>
    public const float TILE_SIZE = 1.0f;
    public const float TILE_OFFSET = 0.5f;

    /// <summary>
    /// The square under the cursor from UpdateSelection, or -1 on both when the ray misses the
    /// board plane.
    /// </summary>
    public int selectionX = -1;
    public int selectionY = -1;

    /// <summary>
    /// Sets the static poses, spawns all 32 pieces, records both kings and computes the first
    /// attacked-square map for white to move.
    /// </summary>
    public void Start()
    {

        poz1.x=4;
        poz1.y=10.5f;
        poz1.z=-9.5f;

        poz2.x=4;
        poz2.y=10.5f;
        poz2.z=17.5f;

        rot1=Quaternion.Euler(40,0,0);

        rot2=Quaternion.Euler(40,180,0);
        // From here other components can reach the board through Instance.
        Instance = this;

        piesele = new piese[8, 8];

        // Row 1 gets eight copies of prefab 0 and row 6 eight copies of prefab 1. The other
        // prefabs fill rows 0 and 7 in mirrored pairs, and each side faces by its own orientation.
        for(int i = 0; i < 8; i++)
        {
            SpawneazaPiese(0,i,1,orientareAlb);
        }
        
        for(int i = 0; i < 8; i++)
        {
            SpawneazaPiese(1,i,6,orientareNegru);
        }

        SpawneazaPiese(2,1,0,orientareAlb);
        SpawneazaPiese(2,6,0,orientareAlb);

        SpawneazaPiese(3,1,7,orientareNegru);
        SpawneazaPiese(3,6,7,orientareNegru);

        SpawneazaPiese(4,2,0,orientareAlb);
        SpawneazaPiese(4,5,0,orientareAlb);

         SpawneazaPiese(5,2,7,orientareNegru);
        SpawneazaPiese(5,5,7,orientareNegru);

         SpawneazaPiese(6,0,0,orientareAlb);
        SpawneazaPiese(6,7,0,orientareAlb);

         SpawneazaPiese(7,0,7,orientareNegru);
        SpawneazaPiese(7,7,7,orientareNegru);

        // Prefabs 8 and 9 go on column 4 and prefabs 10 and 11 on column 3. MutaPiesa reuses 8 and
        // 9 for pawns that reach the last rows.
        SpawneazaPiese(8,4,0,orientareAlb);

        SpawneazaPiese(9,4,7,orientareNegru);

        SpawneazaPiese(10,3,0,orientareAlb);

        SpawneazaPiese(11,3,7,orientareNegru);

        // The kings are taken from column 3. Every check test follows these two references through
        // their transforms, so they must be the kings.
        REGEALB=piesele[3,0];
        REGENEGRU=piesele[3,7];
        // Run once so pozitiisah is filled before the first selection, where the castling tests
        // read it.
        pozitieSah();

         // piesap07 and calprost keep the pieces first placed on 0,7 and 1,7. MutaPiesa uses them
         // to put piesap07 back into the grid at 0,7.
         piesap07=piesele[0,7];

        
        calprost=piesele[1,7];

        
    }
    /// <summary>
    /// Runs every frame: selection, then board lines, then on a left click either a selection or a
    /// move, depending on whether PiesaSelectata is null.
    /// </summary>
    public void Update()
    {
        UpdateSelection();
        DrawChessboard();

        if(Input.GetMouseButtonDown(0))
        {
            // A click off the board leaves selectionX at -1, so nothing happens.
            if(selectionX>=0 && selectionY>=0)
            {
                if (PiesaSelectata==null)
                {
                    SelecteazaPiesa(selectionX,selectionY);
                }
                else
                {
                    // With a piece selected, any board click goes to MutaPiesa; a target it does
                    // not allow only drops the selection.
                    MutaPiesa(selectionX,selectionY);
                }

            }
        }
    }

    /// <summary>
    /// Selects the piece at x,y if it belongs to the side to move, and builds and highlights its
    /// filtered move grid.
    /// </summary>
    public void SelecteazaPiesa(int x, int y)
    {
        // Refreshes piesap07 from 0,7 unless the click is in column 1 or in row 7, because &&
        // needs both x and y to differ.
        if(x!=1&&y!=7)
        {
            piesap07=piesele[0,7];
        }

        // Empty squares and pieces of the other side are ignored. PiesaSelectata stays null, so
        // the next click tries to select again.
        if(piesele[x,y]==null)
        {
            return;
        }

        if(piesele[x,y].esteAlb!=jucator)
        {
            return;
        }

        // MutarePosibila's grid is stored as it is, and the steps below edit it in place.
        MiscariPermise=piesele[x, y].MutarePosibila();

        PiesaSelectata=piesele[x,y];

        // Castling toward +x for white. It needs the king and that rook flag unmoved, and three
        // empty squares. piesele[x+3,y] requires x+3 <= 7, so the king must be on a column where
        // that index exists. Each side also needs the king out of check (P null) and the two
        // squares it crosses and lands on unattacked in pozitiisah, as the last pozitieSah left it.
        if(PiesaSelectata.GetType()==typeof(Rege) && PiesaSelectata.esteAlb==true && RegeAlb==true && piesele[x+2,y]==null && piesele[x+1,y]==null && piesele[x+3,y]==null && Tura1Alb==true && P==null && pozitiisah[x+1,y]==false && pozitiisah[x+2,y]==false)
        {
            MiscariPermise[x+2,y]=true;
        }

        // Toward -x only two squares must be empty. With the king on column 3 it lands on column
        // 1, next to the corner at column 0 that Tura2Alb covers.
        if(PiesaSelectata.GetType()==typeof(Rege) && PiesaSelectata.esteAlb==true && RegeAlb==true && piesele[x-2,y]==null && piesele[x-1,y]==null && Tura2Alb==true && P==null && pozitiisah[x-1,y]==false && pozitiisah[x-2,y]==false)
        {
            MiscariPermise[x-2,y]=true;
        }

        // The black tests mirror the white ones, using RegeNegru, Tura1Negru and Tura2Negru on the
        // same row y.
        if(PiesaSelectata.GetType()==typeof(Rege) && PiesaSelectata.esteAlb==false && RegeNegru==true && piesele[x+2,y]==null && piesele[x+1,y]==null && piesele[x+3,y]==null && Tura1Negru==true && P==null && pozitiisah[x+1,y]==false && pozitiisah[x+2,y]==false)
        {
            MiscariPermise[x+2,y]=true;
        }

        if(PiesaSelectata.GetType()==typeof(Rege) && PiesaSelectata.esteAlb==false && RegeNegru==true && piesele[x-2,y]==null && piesele[x-1,y]==null && Tura2Negru==true && P==null && pozitiisah[x-1,y]==false && pozitiisah[x-2,y]==false)
        {
            MiscariPermise[x-2,y]=true;
        }


        // When not in check, generareDupa drops every move that would expose the king. When in
        // check (P set by the last pozitieSah), dacaesahpotmutaasta keeps only moves after which
        // the king is no longer attacked.
        if (P==null)
        {
        generareDupa(PiesaSelectata);
        }


        else
        {
        dacaesahpotmutaasta(PiesaSelectata);
        }

       

      

       // The highlight shows MiscariPermise after all filtering.
       TablaHighlight.Instance.HighlightMiscari(MiscariPermise);
    }

    /// <summary>
    /// Prefabs indexed by SpawneazaPiese. Start uses indices 0 to 11, so the list needs at least
    /// twelve entries.
    /// </summary>
    public List<GameObject> piesesah;

    /// <summary>
    /// Every spawned piece object is added here, and each Destroy in this class first removes the
    /// object from the list, so EndGame and Remiza can destroy the remaining pieces from it.
    /// </summary>
    public List<GameObject> pieseActive;
    
    /// <summary>
    /// Executes the chosen move if MiscariPermise allows it. It captures, updates castling flags,
    /// handles castling rook moves and promotion, flips jucator, then recomputes check and tests
    /// for a mate and a draw. A click on a disallowed square clears the selection without moving.
    /// </summary>
    public void MutaPiesa(int x, int y)
    {
        // The occupant is read before the grid changes. A capture needs it to be of the other side
        // and the target to be allowed.
        piese p=piesele[x,y];

        bool maiexista=false;

        bool maiexista2=false;

        samiscat=false;

        if(p!=null && p.esteAlb!=jucator)
        {

            if(MiscariPermise[x,y])
            {

            // The captured object leaves pieseActive before Destroy. Its grid entry is overwritten
            // below when the mover lands on x,y.
            pieseActive.Remove(p.gameObject);

            Destroy(p.gameObject);
            }

            
        }
        // Counted for the mover before jucator flips. It is paired with maiexista2, counted for
        // the other side, for the draw test at the end.
        maiexista=maiexistapiese();
        if(MiscariPermise[x,y])
        {
            // The old square is emptied using CurentX and CurentY as they stand before
            // pozitie(x,y) runs. The piece is then moved to the square centre and stored at x,y.
            piesele[PiesaSelectata.CurentX, PiesaSelectata.CurentY]=null;
            PiesaSelectata.transform.position=PrimescCentru(x,y);
            PiesaSelectata.pozitie(x,y);
            piesele[x,y]=PiesaSelectata;

            // piesap07 goes back only onto an empty 0,7 and only while it still stands there: a
            // piece since taken or moved away would overwrite that square or stand in two.
            if(calprost!=null)
            {
               
               if(calprost.transform.position.x!=1.5f && calprost.transform.position.z!=7.5f && piesele[0,7]==null && piesap07!=null && piesap07.CurentX==0 && piesap07.CurentY==7)
               {
                   piesele[0,7]=null;
                   piesele[0,7]=piesap07;
                   calprost=null;
               }
            }

            samiscat=true;

            // Positions are square centres, so x 0.5 is column 0 and 7.5 is column 7. Example: a
            // white rook moving from 0,0 to 0,3 keeps x 0.5 and sets estetura1.
            if(PiesaSelectata.GetType()==typeof(Tura) && PiesaSelectata.esteAlb==true && PiesaSelectata.transform.position.x==0.5f)
            {
                
                estetura1=true;
            }
            if(PiesaSelectata.GetType()==typeof(Tura) && PiesaSelectata.esteAlb==true && PiesaSelectata.transform.position.x==7.5f)
            {
                
                estetura2=true;
            }
            if(PiesaSelectata.GetType()==typeof(Tura) && PiesaSelectata.esteAlb==false && PiesaSelectata.transform.position.x==0.5f)
            {
                
                estetura3=true;
            }
            if(PiesaSelectata.GetType()==typeof(Tura) && PiesaSelectata.esteAlb==false && PiesaSelectata.transform.position.x==7.5f)
            {
                
                estetura4=true;
            }


            // From here on, jucator names the side that moves next.
            jucator=!jucator;

            // A pawn landing on row 7 is replaced by prefab 8, and one landing on row 0 by prefab
            // 9, on the same square. For example, a pawn at world (4.5, 7.5) truncates to 4,7, so
            // SpawneazaPiese overwrites the pawn's grid entry before the pawn's object is removed
            // and destroyed.
            if(PiesaSelectata.GetType() == typeof(Pion))
        {    
            if(PiesaSelectata.transform.position.z == 7.5f)
            {
                SpawneazaPiese(8,(int)PiesaSelectata.transform.position.x,(int)PiesaSelectata.transform.position.z,orientareAlb);

                pieseActive.Remove(PiesaSelectata.gameObject);

                Destroy(PiesaSelectata.gameObject);
            }
            else if(PiesaSelectata.transform.position.z == 0.5f)
            {
                SpawneazaPiese(9,(int)PiesaSelectata.transform.position.x,(int)PiesaSelectata.transform.position.z,orientareNegru);

                pieseActive.Remove(PiesaSelectata.gameObject);

                Destroy(PiesaSelectata.gameObject);
            }
        }


            


        }
        

       
        // Runs after any click, allowed or not; a king still on 3,0 skips it. Example: white
        // castling toward +x puts the king at x 5.5, so a new prefab 6 goes to 4,0 and the object
        // on 7,0 is destroyed. Any white king off its start square clears RegeAlb.
        if(PiesaSelectata.GetType()==typeof(Rege))
        {
            if(PiesaSelectata.transform.position.x!=3.5f || PiesaSelectata.transform.position.z!=0.5f)
            {
                if(PiesaSelectata.esteAlb==true)
                {
                    if(PiesaSelectata.transform.position.x==5.5f && RegeAlb==true)
                    {
                        
                        SpawneazaPiese(6,4,0,orientareAlb);

                         pieseActive.Remove(piesele[7,0].gameObject);
                        
                        Destroy(piesele[7,0].gameObject);

                        Tura2Alb=false;
                    }
                    if(PiesaSelectata.transform.position.x==1.5f && RegeAlb==true)
                    {
                        
                        SpawneazaPiese(6,2,0,orientareAlb);


                        pieseActive.Remove(piesele[0,0].gameObject);
                
                        Destroy(piesele[0,0].gameObject);

                        Tura1Alb=false;
                    }
                    RegeAlb=false;
                }

            }
        }

        // A white rook off 0,0 clears Tura1Alb once estetura2 is set. The next block mirrors this
        // for 7,0, estetura1 and Tura2Alb.
        if(PiesaSelectata.GetType()==typeof(Tura))
        {
            if(PiesaSelectata.transform.position.x!=0.5f || PiesaSelectata.transform.position.z!=0.5f)
            {
                if(PiesaSelectata.esteAlb==true && estetura2==true)
                {
                    Tura1Alb=false;
                }

            }

        }
         if(PiesaSelectata.GetType()==typeof(Tura))
        {
            if(PiesaSelectata.transform.position.x!=7.5f || PiesaSelectata.transform.position.z!=0.5f)
            {
                if(PiesaSelectata.esteAlb==true && estetura1==true)
                {
                    Tura2Alb=false;
                }

            }

        }






        // The black king takes the same steps on row 7, with prefab 7, the corners 7,7 and 0,7,
        // and RegeNegru.
        if (PiesaSelectata.GetType()==typeof(Rege))
        {
            if(PiesaSelectata.transform.position.z!=7.5f || PiesaSelectata.transform.position.x!=3.5f)
            {
                if(PiesaSelectata.esteAlb==false)
                {
                    if(PiesaSelectata.transform.position.x==5.5f && RegeNegru==true)
                    {
                        
                        SpawneazaPiese(7,4,7,orientareNegru);

                        pieseActive.Remove(piesele[7,7].gameObject);

                        Destroy(piesele[7,7].gameObject);

                        Tura2Negru=false;
                    }
                    if(PiesaSelectata.transform.position.x==1.5f && RegeNegru==true)
                    {
                        
                        SpawneazaPiese(7,2,7,orientareNegru);

                        pieseActive.Remove(piesele[0,7].gameObject);

                        Destroy(piesele[0,7].gameObject);

                        Tura1Negru=false;
                    }
                    RegeNegru=false;
                }
            }
        }

        // The black rook flags mirror the white ones: a rook off 0,7 with estetura4 clears
        // Tura1Negru, and a rook off 7,7 with estetura3 clears Tura2Negru.
        if(PiesaSelectata.GetType()==typeof(Tura))
        {
            if(PiesaSelectata.transform.position.z!=7.5f || PiesaSelectata.transform.position.x!=0.5f)
            {
                if(PiesaSelectata.esteAlb==false && estetura4==true)
                {
                    Tura1Negru=false;
                }

            }
        }
        
        if(PiesaSelectata.GetType()==typeof(Tura))
        {
            if(PiesaSelectata.transform.position.z!=7.5f || PiesaSelectata.transform.position.x!=7.5f)
            {
                if(PiesaSelectata.esteAlb==false && estetura3==true)
                {
                    Tura2Negru=false;
                }

            }
        }

        // After the flip, the corners of the next side to move are checked. A corner that is empty
        // or holds anything but a rook clears that corner's castling flag and sets its estetura
        // flag. Example: with white next, a capture on 0,0 clears Tura2Alb and sets estetura1.
        if(jucator==true)
        {
            if(piesele[0,0]==null || piesele[0,0].GetType()!=typeof(Tura))
            {
                Tura2Alb=false;
                estetura1=true;
            }
            if(piesele[7,0]==null || piesele[7,0].GetType()!=typeof(Tura))
            {
                Tura1Alb=false;
                estetura2=true;
            }

        

        }
        else if(jucator==false)
        {
            if(piesele[0,7]==null || piesele[0,7].GetType()!=typeof(Tura))
            {
                Tura2Negru=false;
                estetura3=true;
            }
            if(piesele[7,7]==null || piesele[7,7].GetType()!=typeof(Tura))
            {
                Tura1Negru=false;
                estetura4=true;
            }
        }

        
        // Clearing the selection makes the next click a selection again.
        PiesaSelectata=null;

        // Recomputes for the new side to move, so P now names a piece giving check, if there is
        // one.
        pozitieSah();

        // In check with no move that ends it: the side to move is mated.
        if(P!=null && maiexistamutari()==false)
        {
            EndGame();
            return;
        }

        // A mate has already returned above, so the highlights are hidden here only for a game
        // that goes on.
        TablaHighlight.Instance.AscundeHighlights();

        maiexista2=maiexistapiese();

        // A draw if neither count passed. Otherwise estepat looks for a white king that cannot
        // move.
        if(maiexista==false && maiexista2==false)
        {
            Remiza();
        }
        else
        {
            estepat();
        }

    }    
     /// <summary>
     /// The selected piece, or null. Update uses null to decide between selecting and moving.
     /// </summary>
     public piese PiesaSelectata;

    
    /// <summary>
    /// The two kings, set in Start. The check code reads their transforms for the king squares.
    /// </summary>
    public piese REGEALB;

    public piese REGENEGRU;

    /// <summary>
    /// The first piece found by pozitieSah that attacks the king of the side to move, or null.
    /// dacaesahpotmutaasta needs it to be non-null.
    /// </summary>
    public piese P;


    /// <summary>
    /// The piece first placed on 0,7, refreshed by SelecteazaPiesa. calprost, the piece first
    /// placed on 1,7, is set to null once piesap07 has been put back.
    /// </summary>
    public piese piesap07;

    public piese calprost;
    
    
    /// <summary>
    /// Instantiates the prefab at the square centre with the given rotation, parents it to the
    /// board, stores its piese component at x,y and registers the object in pieseActive. An earlier
    /// entry at x,y is overwritten without being destroyed, so callers remove the old object
    /// themselves.
    /// </summary>
    public void SpawneazaPiese(int index, int x, int y,Quaternion orientarea)
    {
        GameObject go= Instantiate(piesesah[index],PrimescCentru(x,y),orientarea);

        go.transform.SetParent(transform);

        piesele[x,y]=go.GetComponent<piese>();

        piesele[x, y].pozitie(x,y);
        
        pieseActive.Add(go);
    }

    /// <summary>
    /// Example: x=2, y=5 gives (2.5, 0, 5.5).
    /// </summary>
    public Vector3 PrimescCentru(int x, int y)
    {
        Vector3 origine=Vector3.zero;

        origine.x+=(TILE_SIZE*x)+TILE_OFFSET;
         origine.z+=(TILE_SIZE*y)+TILE_OFFSET;

         return origine;
    }
    /// <summary>
    /// Casts a ray up to 25 units from the main camera through the mouse, hitting only the
    /// ChessPlane layer, and truncates the hit point to a square: a hit at (3.7, 0, 5.2) selects
    /// 3,5. Without a main camera the previous selection stays.
    /// </summary>
    public void UpdateSelection()
    {
        if(!Camera.main)
        {
            return;
        }

        RaycastHit raycastHit;
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out raycastHit,25.0f,LayerMask.GetMask("ChessPlane")))
        {

                selectionX=(int)raycastHit.point.x;

                selectionY=(int)raycastHit.point.z;

        }
        else
        {
                selectionX=-1;

                selectionY=-1;
        }
    }

    /// <summary>
    /// Draws the 9 row lines and 9 column lines of the 8 by 8 grid with Debug.DrawLine, then a
    /// cross over the selected square.
    /// </summary>
    public void DrawChessboard()
    {
      Vector3 widthLine=Vector3.right*8;

        Vector3 heightLine=Vector3.forward*8;

        for(int i=0;i<=8;i++)
        {
                Vector3 start=Vector3.forward*i;

                Debug.DrawLine(start, start+widthLine);
                // The column lines are drawn inside the row loop, so each one is redrawn on every
                // one of the nine outer passes.
                for(int j=0;j<=8;j++)
                {
                    start= Vector3.right * j;

                    Debug.DrawLine(start, start + heightLine);
                }
        }

         if(selectionX>=0 && selectionY>=0)
        {

            // The two diagonals of the selected square: for selection 2,3 they run from (2,0,3) to
            // (3,0,4) and from (2,0,4) to (3,0,3).
            Debug.DrawLine(Vector3.forward*selectionY+Vector3.right*selectionX,Vector3.forward*(selectionY+1)+Vector3.right*(selectionX+1));
            Debug.DrawLine(Vector3.forward*(selectionY+1)+Vector3.right*selectionX,Vector3.forward*(selectionY)+Vector3.right*(selectionX+1));
        }

    }

    /// <summary>
    /// Scans every piece that is not of the side to move. Non-pawns add their whole MutarePosibila
    /// grid; pawns add only their forward diagonals, whether or not those squares hold pieces.
    /// </summary>
    public void pozitieSah()
    {
        int i,j,k,l;

        // P and pozitiisah are reset every call, so each call judges the current board alone: P !=
        // null after a call means the mover is in check in it.
        P=null;
        pozitiisah=new bool[8,8];
        bool gasit=false;

        for(i=0;i<8;i++)
        {
            for(j=0;j<8;j++)
            {
                if(piesele[i,j]!=null && piesele[i,j].esteAlb!=jucator)
                {
                    // For a non-pawn, every square in its move grid is marked attacked, and if
                    // that grid contains the mover's king square, the piece becomes P.
                    if(piesele[i, j].GetType() != typeof(Pion))
                    {
                        PozitieSah=piesele[i,j].MutarePosibila();

                        for(k=0;k<8;k++)
                        {
                            for(l=0;l<8;l++)
                            { 
                                if(PozitieSah[k,l]==true)
                                {
                                    
                                    pozitiisah[k,l]=PozitieSah[k,l];
                                    if(jucator==true)
                                    {
                                         // The king square comes from its transform: (3.5 - 0.5)
                                         // truncates to 3. gasit keeps the first checking piece
                                         // found.
                                         if(PozitieSah[(int)(REGEALB.transform.position.x-TILE_OFFSET),(int)(REGEALB.transform.position.z-TILE_OFFSET)] && gasit==false)
                                        {
                                            P=piesele[i,j];
                                            gasit=true;
                                        }
                                    }
                                    else
                                    {
                                         if(PozitieSah[(int)(REGENEGRU.transform.position.x-TILE_OFFSET),(int)(REGENEGRU.transform.position.z-TILE_OFFSET)]&& gasit==false)
                                        {
                                            P=piesele[i,j];
                                            gasit=true;
                                        }
                                    }
                                    
                                }

                            }
                        }
                        PozitieSah=new bool[8,8];
                    }
                    else if(piesele[i,j].esteAlb==true)
                    {
                        // White pawns attack row j+1. On an edge column only the diagonal toward
                        // the board is marked, so i+1 and i-1 stay inside 0..7.
                        if(i==0)
                        {
                            pozitiisah[i+1,j+1]=true;
                            if(piesele[i+1,j+1]==REGENEGRU && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }

                        }
                        else if(i==7)
                        {
                            pozitiisah[i-1,j+1]=true;
                        if(piesele[i-1,j+1]==REGENEGRU && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                        }
                        else
                        {
                            pozitiisah[i+1,j+1]=true;
                        if(piesele[i+1,j+1]==REGENEGRU&& gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                            pozitiisah[i-1,j+1]=true;
                            if (piesele[i - 1, j + 1] == REGENEGRU && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                            
                        }
                    }
                    else if(piesele[i,j].esteAlb==false)
                    {
                        if(i==0)
                        {
                            pozitiisah[i+1,j-1]=true;
                            if (piesele[i + 1, j - 1] == REGEALB && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                        }
                        else if(i==7)
                        {
                            pozitiisah[i-1,j-1]=true;
                            if (piesele[i - 1, j - 1] == REGEALB && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                        }
                        else 
                        {
                            pozitiisah[i+1,j-1]=true;
                            if (piesele[i + 1, j - 1] == REGEALB && gasit==false)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                            pozitiisah[i-1,j-1]=true;
                             if (piesele[i - 1, j - 1] == REGEALB)
                            {
                                P=piesele[i,j];
                                    gasit=true;
                            }
                        }
                    }

                    
                }

                
            }
        }
        // Attacked squares holding any piece other than a king are cleared. The check filters rely
        // on king squares surviving this loop, since they look the king square up in pozitiisah.
        for( i=0;i<8;i++)
        {
            for(j=0;j<8;j++)
            {
                if(pozitiisah[i,j]==true && piesele[i,j]!=null && piesele[i,j].GetType()!=typeof(Rege))
                {
                    pozitiisah[i,j]=false;
                }
            }
        }
    }
    /// <summary>
    /// Builds matricepat around the king square x,y for the side to move. generareDupa and
    /// dacaesahpotmutaasta empty x,y before calling, so pozitieSah here sees lines through that
    /// square as open; estepat calls it with the king in place.
    /// </summary>
    public void pat(int x, int y)
    {
        matricepat=new bool[8,8];

        pozitieSah();
        // Each in-board neighbour is blocked if it is attacked or holds a piece of the side to
        // move. && binds before ||, so either cause alone blocks the square.
        if(x+1<8)
        {
            if(pozitiisah[x+1,y]==true || piesele[x+1,y]!=null && piesele[x+1,y].esteAlb==jucator)
            {
                matricepat[x+1,y]=true;
            }
            else
            {
                matricepat[x+1,y]=false;
            }

        }
        if(x+1<8 && y+1<8)
        {
            if(pozitiisah[x+1,y+1]==true || piesele[x+1,y+1]!=null && piesele[x+1,y+1].esteAlb==jucator)
            {
                matricepat[x+1,y+1]=true;
            }
            else
            {
                matricepat[x+1,y+1]=false;
            }

        }
        if(x+1<8 && y-1>-1)
        {
           
            if(pozitiisah[x+1,y-1]==true || piesele[x+1,y-1]!=null && piesele[x+1,y-1].esteAlb==jucator)
            {
                matricepat[x+1,y-1]=true;
            }
            else
            {
                matricepat[x+1,y-1]=false;
            }


        }
        if(y-1>-1)
        {
           
            if(pozitiisah[x,y-1]==true || piesele[x,y-1]!=null && piesele[x,y-1].esteAlb==jucator)
            {
                matricepat[x,y-1]=true;
            }
            else
            {
                matricepat[x,y-1]=false;
            }


        }
        if(x-1>-1 && y-1>-1)
        {
            if(pozitiisah[x-1,y-1]==true || piesele[x-1,y-1]!=null && piesele[x-1,y-1].esteAlb==jucator)
            {
                matricepat[x-1,y-1]=true;
            }
            else
            {
                matricepat[x-1,y-1]=false;
            }


        }
        if(x-1>-1)
        {
            if(pozitiisah[x-1,y]==true || piesele[x-1,y]!=null && piesele[x-1,y].esteAlb==jucator)
            {
                matricepat[x-1,y]=true;
            }
            else
            {
                matricepat[x-1,y]=false;
            }


        }
        if(x-1>-1 && y+1<8)
        {
            if(pozitiisah[x-1,y+1]==true || piesele[x-1,y+1]!=null && piesele[x-1,y+1].esteAlb==jucator)
            {
                matricepat[x-1,y+1]=true;
            }
            else
            {
                matricepat[x-1,y+1]=false;
            }

        }
        if(y+1<8)
        {
            if(pozitiisah[x,y+1]==true || piesele[x,y+1]!=null && piesele[x,y+1].esteAlb==jucator)
            {
                matricepat[x,y+1]=true;
            }
            else
            {
                matricepat[x,y+1]=false;
            }

        }

        // pozitiisah leaves out the squares of enemy pieces, so each enemy neighbour is tried with
        // the king on it: one that another enemy piece defends is marked too.
        piese rege=piesele[x,y];
        // The king's own square stays empty during the trials, and the king reference goes on the
        // enemy square, so pozitieSah keeps that square's flag, because kings survive its clearing
        // loop.
        piesele[x,y]=null;
        for(int i=x-1;i<=x+1;i++)
        {
            for(int j=y-1;j<=y+1;j++)
            {
                if(i>-1 && i<8 && j>-1 && j<8 && piesele[i,j]!=null && piesele[i,j].esteAlb!=jucator)
                {
                    piese p1=piesele[i,j];
                    piesele[i,j]=jucator==true ? REGEALB : REGENEGRU;
                    pozitieSah();
                    matricepat[i,j]=pozitiisah[i,j];
                    piesele[i,j]=p1;
                }
            }
        }
        // The king's square is restored and pozitieSah rerun, so pozitiisah and P describe the
        // board as the caller left it, not the last trial.
        piesele[x,y]=rege;
        pozitieSah();

    }

    /// <summary>
    /// Returns true when nr exceeds 1. Every non-pawn of the side to move counts, its king
    /// included, and so does every pawn of either colour whose square ahead is empty or that has an
    /// enemy piece on a forward diagonal. Example: a king with one other non-pawn gives nr=2, true;
    /// a king with only blocked pawns gives nr=1, false.
    /// </summary>
    public bool maiexistapiese()
    {
        int i,j;

        int nr=0;

        for(i=0;i<8;i++)
        {
            for(j=0;j<8;j++)
            {
                if(piesele[i,j]!=null)
                {
                    if(piesele[i,j].esteAlb==jucator && piesele[i,j].GetType()!=typeof(Pion))
                    {
                        nr++;
                    }
                    else if(piesele[i,j].esteAlb==true && piesele[i,j].GetType()==typeof(Pion))
                    {
                    // White pawns on row 7 are skipped, and the edge columns test only the inward
                    // diagonal.
                    if(j<7)
                    {
                        if(i<7 && i>0)
                    {
                        if(piesele[i,j+1]==null || piesele[i+1,j+1]!=null && piesele[i+1,j+1].esteAlb==false || piesele[i-1,j+1]!=null && piesele[i-1,j+1].esteAlb==false)
                    {
                        nr++;
                    }
                    }
                    else if(i==7)
                    {
                        if(piesele[i,j+1]==null || piesele[i-1,j+1]!=null && piesele[i-1,j+1].esteAlb==false)
                    {
                        nr++;
                    }
                    }
                    else if(i==0)
                    {
                        if(piesele[i,j+1]==null || piesele[i+1,j+1]!=null && piesele[i+1,j+1].esteAlb==false)
                    {
                        nr++;
                    }
                    }
                    }


                    }
                    else if(j>0 && piesele[i,j].GetType()==typeof(Pion))
                    {
                    if(i<7 && i>0)
                    {
                        if(piesele[i,j-1]==null || piesele[i+1,j-1]!=null && piesele[i+1,j-1].esteAlb==true || piesele[i-1,j-1]!=null && piesele[i-1,j-1].esteAlb==true)
                    {
                        nr++;
                    }
                    }
                    else if(i==7)
                    {
                        if(piesele[i,j-1]==null || piesele[i-1,j-1]!=null && piesele[i-1,j-1].esteAlb==true)
                    {
                        nr++;
                    }
                    }
                    else if(i==0)
                    {
                        if(piesele[i,j-1]==null || piesele[i+1,j-1]!=null && piesele[i+1,j-1].esteAlb==true)
                    {
                        nr++;
                    }

                    }
                    }
                }
            }

        }
        if(nr>1)
        {
            return true;
        }
        else
        {
            return false;
        }
        

    }

    /// <summary>
    /// Filters MiscariPermise for p when the side to move is not in check. Precondition:
    /// MiscariPermise already holds p's moves, and p stands on the square its transform gives.
    /// </summary>
    public void generareDupa(piese p)
    {
        bool[,] r=new bool[8,8];

        

        // The truncated world position is the square: a piece at x=3.5 stands on column 3.
        int x=(int)p.transform.position.x;
        int y=(int)p.transform.position.z;

        // r is a fresh grid used as the list of trials, while removals go to MiscariPermise, so
        // castling targets on x plus or minus 2 are never trial squares.
        r=p.MutarePosibila();
                        // p's square stays empty for the whole filter, so pozitieSah sees what
                        // lies behind p, and each trial puts p only on the target.
                        piesele[x,y]=null;
                        if(p.GetType()!=typeof(Rege))
                        {
                            for(int i=0;i<8;i++)
                            {
                                for(int j=0;j<8;j++)
                                {
                                    if(r[i,j]==true && jucator==true)
                                    {
                                        // Example: a white piece standing between its king and a
                                        // black piece whose line reaches the king; placing it on a
                                        // square off that line leaves the king square attacked in
                                        // pozitiisah, so that target is dropped.
                                        piese p1=piesele[i,j];
                                        piesele[i,j]=p;
                                        pozitieSah();

                                        // The king square is indexed by truncating its transform
                                        // position. It is read from pozitiisah, because pozitieSah
                                        // keeps king squares in it.
                                        if(pozitiisah[(int)REGEALB.transform.position.x,(int)REGEALB.transform.position.z])
                                        {
                                            MiscariPermise[i,j]=false;
                                        }
                                        
                                        // The target's occupant goes back after each trial. After
                                        // the loop, pozitiisah and P still describe the last trial
                                        // board; MutaPiesa recomputes them after the move.
                                        piesele[i,j]=null;
                                        piesele[i,j]=p1;
                                    }
                                    else if(r[i,j]==true && jucator==false)
                                    {
                                        piese p1=piesele[i,j];
                                        piesele[i,j]=p;
                                        pozitieSah();
                                        if(pozitiisah[(int)REGENEGRU.transform.position.x,(int)REGENEGRU.transform.position.z])
                                        {
                                            MiscariPermise[i,j]=false;
                                        }
                                        piesele[i,j]=null;
                                        piesele[i,j]=p1;
                                    }
                                }
                            }
                            // p goes back to its square only after every trial.
                            piesele[x,y]=p;

                        }
                        else
                        {
                            // For the king, pat marks each neighbour it cannot enter, with its own
                            // square still empty, and those targets are cleared.
                            pozitieSah();
                            pat(x,y);

                            for(int i=0;i<8;i++)
                            {
                                for(int j=0;j<8;j++)
                                {
                                    if(matricepat[i,j]==true)
                                    {
                                        MiscariPermise[i,j]=false;
                                    }

                                }
                            }

                            piesele[x,y]=p;
                        }
    }


    /// <summary>
    /// Narrows MiscariPermise for p while the side to move is in check (P is the checking piece). A
    /// non-king target stays allowed only if no enemy piece attacks the king with p placed there,
    /// P's own square (a capture) included. King moves are tested square by square, with the real
    /// board restored after each trial.
    /// </summary>
    public void dacaesahpotmutaasta(piese p)
    {
        
        bool[,] r=new bool[8,8];

        // The trials below rerun pozitieSah, which changes P: the checker is kept here and
        // put back at the end.
        piese sahul=P;
        // P must be set here: SelecteazaPiesa calls this method only when P is not null, and
        // MutaPiesa asks maiexistamutari only after testing P != null.
        P.MutarePosibila();
        int x=(int)p.transform.position.x;
        int y=(int)p.transform.position.z;

        r=p.MutarePosibila();
        // p's own square stays empty for every trial, as in generareDupa, and the end of the
        // method puts it back.
        piesele[x,y]=null;
                    if(p.GetType()!=typeof(Rege))
                        {

                            // Non-king pieces: each target in r is tried in turn, so only targets
                            // after which the king square is no longer attacked stay allowed.
                            for (int i = 0; i < 8; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                {

                                    if (r[i, j] == true && jucator == true)
                                    {
                                        piese p1 = piesele[i, j];

                                        // The move is tried on the board, a capture of the checker
                                        // too, and pozitieSah then asks every enemy piece, not
                                        // only P, whether the king is still attacked.
                                        piesele[i, j] = p;
                                        pozitieSah();

                                        if (pozitiisah[(int)REGEALB.transform.position.x, (int)REGEALB.transform.position.z])
                                        {
                                            MiscariPermise[i, j] = false;
                                        }
                                        // The target square is restored after every trial, so
                                        // later iterations see the real board.
                                        piesele[i, j] = p1;
                                    }

                                    else if (r[i, j] == true && jucator == false)
                                    {
                                        piese p1 = piesele[i, j];

                                        piesele[i, j] = p;
                                        pozitieSah();

                                        if (pozitiisah[(int)REGENEGRU.transform.position.x, (int)REGENEGRU.transform.position.z])
                                        {
                                            MiscariPermise[i, j] = false;
                                        }
                                        piesele[i, j] = p1;
                                    }
                                }
                            }
                        }
                        else if(jucator==true)
                        {
                            // White king in check: pat first marks blocked neighbours. Each
                            // enemy-held neighbour that pat left open is then tried by moving the
                            // king there with its old square empty, and dropped if it is still
                            // attacked.
                            pat(x,y);

                            if(x+1<8)
                    {
                        if(matricepat[x+1,y])
                        {
                            MiscariPermise[x+1,y]=false;
                        }
                        else if(piesele[x+1,y]!=null && piesele[x+1,y].esteAlb==false)
                        {
                            
                            // Trial capture: the enemy on x+1,y is kept, REGEALB takes its square
                            // and the old king square is emptied. Only pozitiisah at the new
                            // square is read, and it survives pozitieSah's clearing loop because a
                            // king stands there. Both squares are restored afterwards.
                            piese p1=piesele[x+1,y];
                            piesele[x+1,y]=null;
                            piesele[x+1,y]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y])
                            {
                              MiscariPermise[x+1,y]=false;  
                            }

                            piesele[x+1,y]=null;
                            piesele[x+1,y]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }


                    // The same blocked test and trial capture for x+1,y+1.
                    if(x+1<8 && y+1<8)
                    {
                        if(matricepat[x+1,y+1])
                        {
                            MiscariPermise[x+1,y+1]=false;
                        }
                        else if(piesele[x+1,y+1]!=null && piesele[x+1,y+1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x+1,y+1];
                            piesele[x+1,y+1]=null;
                            piesele[x+1,y+1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y+1])
                            {
                              MiscariPermise[x+1,y+1]=false;  
                            }

                            piesele[x+1,y+1]=null;
                            piesele[x+1,y+1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }

                    // The same test for x+1,y-1.
                    if(x+1<8 && y-1>-1)
                    {
                        if(matricepat[x+1,y-1])
                        {
                            MiscariPermise[x+1,y-1]=false;
                        }
                        else if(piesele[x+1,y-1]!=null && piesele[x+1,y-1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x+1,y-1];
                            piesele[x+1,y-1]=null;
                            piesele[x+1,y-1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y-1])
                            {
                              MiscariPermise[x+1,y-1]=false;  
                            }

                            piesele[x+1,y-1]=null;
                            piesele[x+1,y-1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }

                    // The same test for x,y-1, then x,y+1 below.
                    if(y-1>-1)
                    {
                        if(matricepat[x,y-1])
                        {
                            MiscariPermise[x,y-1]=false;
                        }
                        else if(piesele[x,y-1]!=null && piesele[x,y-1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x,y-1];
                            piesele[x,y-1]=null;
                            piesele[x,y-1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x,y-1])
                            {
                              MiscariPermise[x,y-1]=false;  
                            }

                            piesele[x,y-1]=null;
                            piesele[x,y-1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }


                    if(y+1<8)
                    {
                        if(matricepat[x,y+1])
                        {
                            MiscariPermise[x,y+1]=false;
                        }
                        else if(piesele[x,y+1]!=null && piesele[x,y+1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x,y+1];
                            piesele[x,y+1]=null;
                            piesele[x,y+1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x,y+1])
                            {
                              MiscariPermise[x,y+1]=false;  
                            }

                            piesele[x,y+1]=null;
                            piesele[x,y+1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }

                    // The three x-1 neighbours follow, with the same trial.
                    if(x-1>-1)
                    {
                        if(matricepat[x-1,y])
                        {
                            MiscariPermise[x-1,y]=false;
                        }
                        else if(piesele[x-1,y]!=null && piesele[x-1,y].esteAlb==false)
                        {
                            piese p1=piesele[x-1,y];
                            piesele[x-1,y]=null;
                            piesele[x-1,y]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y])
                            {
                                MiscariPermise[x-1,y]=false;
                            }

                            piesele[x-1,y]=null;
                            piesele[x-1,y]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }


                    if(x-1>-1 && y-1>-1)
                    {
                        if(matricepat[x-1,y-1])
                        {
                            MiscariPermise[x-1,y-1]=false;
                        }
                        else if(piesele[x-1,y-1]!=null && piesele[x-1,y-1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x-1,y-1];
                            piesele[x-1,y-1]=null;
                            piesele[x-1,y-1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y-1])
                            {
                                MiscariPermise[x-1,y-1]=false;
                            }

                            piesele[x-1,y-1]=null;
                            piesele[x-1,y-1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }

                    if(x-1>-1 && y+1<8)
                    {
                        if(matricepat[x-1,y+1])
                        {
                            MiscariPermise[x-1,y+1]=false;
                        }
                        else if(piesele[x-1,y+1]!=null && piesele[x-1,y+1].esteAlb==false)
                        {
                            
                            piese p1=piesele[x-1,y+1];
                            piesele[x-1,y+1]=null;
                            piesele[x-1,y+1]=REGEALB;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y+1])
                            {
                                MiscariPermise[x-1,y+1]=false;
                            }

                            piesele[x-1,y+1]=null;
                            piesele[x-1,y+1]=p1;
                            piesele[x,y]=REGEALB;
                        }
                    }




                        }
                        else
                        {
                            // Black king: the same eight neighbour tests with REGENEGRU, where
                            // white pieces are the ones to capture.
                            pat(x,y);

                            

                    if(x+1<8)
                    {
                        if(matricepat[x+1,y])
                        {
                            MiscariPermise[x+1,y]=false;
                        }
                        else if(piesele[x+1,y]!=null && piesele[x+1,y].esteAlb==true)
                        {
                            
                            piese p1=piesele[x+1,y];
                            piesele[x+1,y]=null;
                            piesele[x+1,y]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y])
                            {
                              MiscariPermise[x+1,y]=false;  
                            }

                            piesele[x+1,y]=null;
                            piesele[x+1,y]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }


                    if(x+1<8 && y+1<8)
                    {
                        if(matricepat[x+1,y+1])
                        {
                            MiscariPermise[x+1,y+1]=false;
                        }
                        else if(piesele[x+1,y+1]!=null && piesele[x+1,y+1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x+1,y+1];
                            piesele[x+1,y+1]=null;
                            piesele[x+1,y+1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y+1])
                            {
                              MiscariPermise[x+1,y+1]=false;  
                            }

                            piesele[x+1,y+1]=null;
                            piesele[x+1,y+1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }

                    if(x+1<8 && y-1>-1)
                    {
                        if(matricepat[x+1,y-1])
                        {
                            MiscariPermise[x+1,y-1]=false;
                        }
                        else if(piesele[x+1,y-1]!=null && piesele[x+1,y-1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x+1,y-1];
                            piesele[x+1,y-1]=null;
                            piesele[x+1,y-1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x+1,y-1])
                            {
                              MiscariPermise[x+1,y-1]=false;  
                            }

                            piesele[x+1,y-1]=null;
                            piesele[x+1,y-1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }

                    if(y-1>-1)
                    {
                        if(matricepat[x,y-1])
                        {
                            MiscariPermise[x,y-1]=false;
                        }
                        else if(piesele[x,y-1]!=null && piesele[x,y-1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x,y-1];
                            piesele[x,y-1]=null;
                            piesele[x,y-1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x,y-1])
                            {
                              MiscariPermise[x,y-1]=false;  
                            }

                            piesele[x,y-1]=null;
                            piesele[x,y-1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }


                    if(y+1<8)
                    {
                        if(matricepat[x,y+1])
                        {
                            MiscariPermise[x,y+1]=false;
                        }
                        else if(piesele[x,y+1]!=null && piesele[x,y+1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x,y+1];
                            piesele[x,y+1]=null;
                            piesele[x,y+1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x,y+1])
                            {
                              MiscariPermise[x,y+1]=false;  
                            }

                            piesele[x,y+1]=null;
                            piesele[x,y+1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }

                    if(x-1>-1)
                    {
                        if(matricepat[x-1,y])
                        {
                            MiscariPermise[x-1,y]=false;
                        }
                        else if(piesele[x-1,y]!=null && piesele[x-1,y].esteAlb==true)
                        {
                            piese p1=piesele[x-1,y];
                            piesele[x-1,y]=null;
                            piesele[x-1,y]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y])
                            {
                                MiscariPermise[x-1,y]=false;
                            }

                            piesele[x-1,y]=null;
                            piesele[x-1,y]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }


                    if(x-1>-1 && y-1>-1)
                    {
                        if(matricepat[x-1,y-1])
                        {
                            MiscariPermise[x-1,y-1]=false;
                        }
                        else if(piesele[x-1,y-1]!=null && piesele[x-1,y-1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x-1,y-1];
                            piesele[x-1,y-1]=null;
                            piesele[x-1,y-1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y-1])
                            {
                                MiscariPermise[x-1,y-1]=false;
                            }

                            piesele[x-1,y-1]=null;
                            piesele[x-1,y-1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }

                    if(x-1>-1 && y+1<8)
                    {
                        if(matricepat[x-1,y+1])
                        {
                            MiscariPermise[x-1,y+1]=false;
                        }
                        else if(piesele[x-1,y+1]!=null && piesele[x-1,y+1].esteAlb==true)
                        {
                            
                            piese p1=piesele[x-1,y+1];
                            piesele[x-1,y+1]=null;
                            piesele[x-1,y+1]=REGENEGRU;

                            piesele[x,y]=null;

                            pozitieSah();

                            if(pozitiisah[x-1, y+1])
                            {
                                MiscariPermise[x-1,y+1]=false;
                            }

                            piesele[x-1,y+1]=null;
                            piesele[x-1,y+1]=p1;
                            piesele[x,y]=REGENEGRU;
                        }
                    }


                        }
                        
                        // p goes back to its square, and P to the checker saved at the start,
                        // because the trials left P from their last board.
                        piesele[x,y]=p;
                        P=sahul;
    }


    /// <summary>
    /// Tries every piece of the side to move through dacaesahpotmutaasta and returns true if any
    /// allowed target remains. It does not stop at the first legal move, and it leaves
    /// MiscariPermise holding the last piece's grid.
    /// </summary>
    public bool maiexistamutari()
    {
        bool existamutare=false;

        for(int i=0;i<8;i++)
        {
            for(int j=0;j<8;j++)
            {
                if(piesele[i,j]!=null && jucator==piesele[i,j].esteAlb)
                {
                    MiscariPermise=piesele[i,j].MutarePosibila();

                    dacaesahpotmutaasta(piesele[i,j]);

                    for(int k=0;k<8;k++)
                    {
                        for(int l=0;l<8;l++)
                        {
                            if(MiscariPermise[k,l]==true)
                            {
                                existamutare=true;
                            }
                        }
                    }
                }
            }
        }
        // pozitiisah is cleared at the end, so after this call it holds no attacked squares until
        // pozitieSah runs again.
        for(int i=0;i<8;i++)
        {
            for(int j=0;j<8;j++)
            {
                pozitiisah[i,j]=false;
            }
        }

        
         return existamutare;
    }

    /// <summary>
    /// Only the white side is checked. If all 8 neighbours of the white king are blocked and
    /// maiexistapiese is false, the game is a draw. A king on an edge has fewer than 8 neighbours,
    /// so blocate can never reach 8 there.
    /// </summary>
    public void estepat()
    {
        // Counts the neighbours of the white king that pat marked blocked.
        int blocate=0;

        if(jucator==true)
        {
            // pat also reruns pozitieSah, leaving pozitiisah and P for the current board.
            pat((int)REGEALB.transform.position.x,(int)REGEALB.transform.position.z);

            // Same truncation as the argument to pat: a king at (4.5, 4.5) gives 4,4, and all
            // eight of its neighbours are in range.
            int x=(int)REGEALB.transform.position.x;
            int y=(int)REGEALB.transform.position.z;

            if(x+1<8)
            {
                if(matricepat[x+1,y])
                {
                    blocate++;
                }

            }
            if(x+1<8 && y+1<8)
            {
                if(matricepat[x+1,y+1])
                {
                    blocate++;
                }

            }
            if(x+1<8 && y-1>-1)
            {
                if(matricepat[x+1,y-1])
                {
                blocate++;    
                }


            }
            if(x-1>-1)
            {
                if(matricepat[x-1,y])
                {
                    blocate++;
                }


            }
            if(x-1>-1 && y+1<8)
            {
                if(matricepat[x-1,y+1])
                {
                    blocate++;
                }


            }
            if(x-1>-1 && y-1>-1)
            {
                if(matricepat[x-1,y-1])
                {
                    blocate++;
                }
            }
            if(y-1>-1)
            {
                if(matricepat[x,y-1])
                {
                blocate++;    
                }
            }
            if(y+1<8)
            {
                if(matricepat[x,y+1])
                {
                blocate++;    
                }
            }

            // blocate==8 requires all eight neighbours to exist and be blocked, so the king must be
            // off every edge.
            if(blocate==8 && maiexistapiese()==false)
            {
                 Remiza();
            }
        }
        
    }



    /// <summary>
    /// Called when the side to move is mated. All live pieces are destroyed and the highlights
    /// hidden first. With jucator true, the scene two build indices after the current one loads;
    /// with false, the next one loads.
    /// </summary>
    public void EndGame()
    {
        foreach (GameObject go in pieseActive)
        {
            Destroy(go);
        }

        TablaHighlight.Instance.AscundeHighlights();

        if(jucator==true)
        {
            
             UnityEngine.SceneManagement.SceneManager.LoadScene(
             UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 2);
            
           
           
        }
        else if(jucator==false)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(
    UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    /// <summary>
    /// Draw: destroys the live pieces, hides the highlights and loads the scene three build indices
    /// ahead of the current one.
    /// </summary>
    public void Remiza()
    {
        foreach (GameObject go in pieseActive)
        {
            Destroy(go);
        }

        TablaHighlight.Instance.AscundeHighlights();
        UnityEngine.SceneManagement.SceneManager.LoadScene(
    UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 3);
    }


    

}
