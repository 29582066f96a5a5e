/*
 * Plays the game through the example's commands, with each test starting at the menu. Moves are
 * written as x y of a piece, then x y of its target; white starts on rows 0 and 1, black on 6 and
 * 7. By the results, scene 2 is white's win, 3 black's and 4 a draw.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ScenaTests : Joc
{
    [Fact]
    public void StartGameOpensTheMatchWithAllPiecesAndFullClocks()
    {
        Assert.Equal("scene 0", Exemplu.Stare());
        // Pressing StartGame loads scene 1 at the end of its frame, before any Update of the match
        // runs, so both clocks still read 20:00.
        string stare = Meci();
        Assert.StartsWith("scene 1\n" + Inceput, stare);
        Assert.EndsWith("highlighted:\nTIMER1 20:00  TIMER2 20:00", stare);
    }

    [Fact]
    public void QuitGameEndsTheRun()
    {
        Comenzi("press quitgame");
        Assert.False(Player.Running);
    }

    [Fact]
    public void ResignLoadsTheOtherSidesWin()
    {
        Meci();
        Assert.Equal("scene 3", Comenzi("press madaubatut"));
        Exemplu.Porneste();
        Meci();
        Assert.Equal("scene 2", Comenzi("press madaubatut2"));
    }

    [Theory]
    [InlineData(2, "Revansa", "meniu")]
    [InlineData(3, "revansa2", "meniu2")]
    [InlineData(4, "revansa3", "meniu3")]
    public void EachResultSceneOffersARematchAndTheMenu(int scena, string revansa, string meniu)
    {
        Meci("4 1 4 3");
        SceneManager.LoadScene(scena);
        Player.Frame();
        string stare = Comenzi("press " + revansa);
        Assert.Equal(Inceput, Tabla(stare));
        Assert.EndsWith("TIMER1 20:00  TIMER2 20:00", stare);
        Assert.True(tabla.Instance.jucator);

        SceneManager.LoadScene(scena);
        Player.Frame();
        Assert.Equal("scene 0", Comenzi("press " + meniu));
    }

    [Fact]
    public void WhitesClockCountsDownAsMinutesAndSeconds()
    {
        Meci();
        // 655 s is 41920 frames of 1/64 s, leaving 1200 - 655 = 545 s, shown as 09:05.
        Assert.EndsWith("TIMER1 09:05  TIMER2 20:00", Comenzi("wait 655"));
    }

    [Fact]
    public void OnlyTheClockOfTheSideToMoveCounts()
    {
        Meci("4 1 4 3");
        // After white's move, only black's clock counts the 30 s, going from 20:00 to 19:30.
        Assert.EndsWith("TIMER1 19:59  TIMER2 19:30", Comenzi("wait 30"));
        Muta("4 6 4 4");
        Assert.EndsWith("TIMER1 19:29  TIMER2 19:29", Comenzi("wait 30"));
    }

    [Fact]
    public void AClockRunOutLoadsTheOtherSidesWin()
    {
        Meci();
        // A 1200 s wait runs out white's clock; after one white move, the same wait runs out
        // black's.
        Assert.Equal("scene 3", Comenzi("wait 1200"));
        Exemplu.Porneste();
        Meci("4 1 4 3");
        Assert.Equal("scene 2", Comenzi("wait 1200"));
    }
}

public class MutariTests : Joc
{
    [Fact]
    public void OnlyAPieceOfTheSideToMoveIsSelected()
    {
        Meci();
        // An empty square, a black pawn and points off the plane select nothing.
        foreach (string clic in new[] { "click 4 4", "click 4 6", "click 9 9", "click -1 3" })
            Assert.Equal("scene 1\n" + Inceput + "\n  0 1 2 3 4 5 6 7\nhighlighted:\nTIMER1 19:59  TIMER2 20:00", Comenzi(clic));
        Assert.Null(tabla.Instance.PiesaSelectata);

        Assert.Equal("highlighted: 4,2 4,3", Linie(Comenzi("click 4 1"), "highlighted:"));
        Assert.Equal("highlighted: 4,2 4,3", Linie(Comenzi("click 9 9"), "highlighted:"));
    }

    [Fact]
    public void AMoveCapturesAndPassesTheTurn()
    {
        // White's pawn on 4,3 takes black's on 3,4, leaving 31 pieces with black to move.
        string stare = Meci("4 1 4 3; 3 6 3 4; 4 3 3 4");
        Assert.Equal("4 . . . P . . . .", Linie(stare, "4 "));
        Assert.Equal("6 p p p . p p p p", Linie(stare, "6 "));
        Assert.Equal(31, tabla.Instance.pieseActive.Count);
        Assert.False(tabla.Instance.jucator);

        Comenzi("click 4 6");
        // Black's pawn cannot reach 4,2, so nothing moves, the selection drops and black is still
        // to move.
        Assert.Equal(Tabla(stare), Tabla(Comenzi("click 4 2")));
        Assert.Null(tabla.Instance.PiesaSelectata);
        Assert.False(tabla.Instance.jucator);
    }

    [Fact]
    public void APieceThatTakesTheBlackCornerKeepsItWhenTheKnightBesideItMoves()
    {
        // White's bishop takes the rook on 0,7 and can still reach 1,6 and take on 2,5.
        Meci("6 1 6 2; 1 6 1 4; 5 0 6 1; 7 6 7 5; 6 1 0 7; 1 7 2 5");
        Assert.Equal("1,6 2,5", Miscari(0, 7));
    }

    [Fact]
    public void EachPieceMovesByItsRules()
    {
        Meci("4 1 4 3; 1 6 1 4; 7 1 7 3; 6 7 5 5; 3 1 3 3");
        Assert.Equal("3,4 4,3 6,3 6,7 7,4", Miscari(5, 5));
        Muta("5 5 6 7");
        // The pawn may go two squares from its first row, and the bishop stops on the capture at
        // 1,4.
        Assert.Equal("0,2 0,3", Miscari(0, 1));
        Assert.Equal("4,1 5,2 7,2", Miscari(6, 0));
        Assert.Equal("1,4 2,3 3,2 4,1", Miscari(5, 0));
        Assert.Equal("7,1 7,2", Miscari(7, 0));
        Assert.Equal("0,4 1,3 2,2 3,1 4,1 4,2", Miscari(4, 0));
        Assert.Equal("3,1 4,1", Miscari(3, 0));
    }

    [Fact]
    public void KingsCastleOnEitherSideWhileKingAndRookHaveNotMoved()
    {
        Meci("1 0 2 2; 6 7 5 5; 3 1 3 2; 6 6 6 5; 2 0 4 2; 5 7 6 6");
        // With 1,0 and 2,0 cleared, the king may castle to 1,0; afterwards the rook stands on 2,0.
        Assert.Equal("1,0 2,0 3,1", Miscari(3, 0));
        string stare = Muta("3 0 1 0; 4 6 4 4; 4 2 5 3; 4 7 4 6; 5 3 4 2");
        Assert.Equal("0 . K R . Q B N R", Linie(stare, "0 "));
        Assert.Equal("4,7 5,7", Miscari(3, 7));
        Assert.Equal("7 r n b . r k . .", Linie(Muta("3 7 5 7"), "7 "));
    }

    [Fact]
    public void AKingInCheckOrCrossingAnAttackedSquareDoesNotCastle()
    {
        Meci("1 1 1 2; 6 6 6 5; 2 0 0 2; 5 7 7 5; 1 0 2 2; 0 6 0 5; 3 1 3 3; 0 5 0 4");
        // Black's bishop on 7,5 covers 3,1 and 2,0, so the king neither steps there nor castles
        // across 2,0.
        Assert.Equal("", Miscari(3, 0));
        Exemplu.Porneste();
        Meci("1 1 1 2; 0 6 0 5; 2 0 0 2; 0 5 0 4; 1 0 2 2; 3 6 3 5; 4 1 4 3; 2 7 6 3");
        Assert.Equal("2,0", Miscari(3, 0));
    }

    [Fact]
    public void ARookThatHasMovedNoLongerCastles()
    {
        Meci("6 0 5 2; 6 7 5 5; 6 1 6 2; 5 5 6 7; 5 0 6 1; 6 7 5 5; 4 1 4 3; 5 5 6 7; 4 0 4 1; 6 7 5 5; 7 0 6 0; 5 5 6 7; 6 0 7 0; 6 7 5 5");
        // The rook on 7,0 went to 6,0 and back, so the king gets only 4,0.
        Assert.Equal("4,0", Miscari(3, 0));
    }

    [Fact]
    public void APawnOnTheLastRowBecomesAQueen()
    {
        string stare = Meci("7 1 7 3; 6 7 5 5; 7 3 7 4; 5 5 6 7; 7 4 7 5; 6 7 5 5; 7 5 6 6; 5 5 6 7; 6 6 5 7");
        Assert.Equal("7 r n b k q Q n r", Linie(stare, "7 "));
        // The pawn taking on 5,7 is replaced by a Regina; the second game shows the same for
        // black, a q on 2,0.
        Assert.IsType<Regina>(tabla.Instance.piesele[5, 7]);

        Exemplu.Porneste();
        stare = Meci("6 0 5 2; 0 6 0 4; 5 2 6 0; 0 4 0 3; 6 0 5 2; 0 3 0 2; 5 2 6 0; 0 2 1 1; 6 0 5 2; 1 1 2 0");
        Assert.Equal("0 R N q K Q B . R", Linie(stare, "0 "));
    }
}

public class RemizaTests : Joc
{
    [Fact]
    public void KingAgainstKingIsADraw()
    {
        Meci();
        tabla t = tabla.Instance;
        foreach (GameObject go in t.pieseActive)
            Object.Destroy(go);
        t.pieseActive.Clear();
        t.piesele = new piese[8, 8];
        // Prefab 10 is the white king and 11 the black, placed on 2,3 and 5,4.
        t.SpawneazaPiese(10, 2, 3, t.orientareAlb);
        t.SpawneazaPiese(11, 5, 4, t.orientareNegru);
        t.REGEALB = t.piesele[2, 3];
        t.REGENEGRU = t.piesele[5, 4];
        t.RegeAlb = t.RegeNegru = false;
        t.pozitieSah();

        Assert.Equal("scene 4", Muta("2 3 2 4"));
    }
}

public class SahTests : Joc
{
    [Fact]
    public void APinnedPieceMovesOnlyAlongThePin()
    {
        Meci("3 1 3 3; 2 6 2 4; 3 3 2 4; 7 6 7 5; 2 4 2 5; 3 6 2 5; 4 0 3 1; 4 7 3 6");
        // White's queen on 3,1 is pinned against its king on 3,0 by black's queen on 3,6, so it
        // keeps to that file.
        Assert.Equal("3,2 3,3 3,4 3,5 3,6", Miscari(3, 1));
        Muta("0 1 0 2; 6 7 5 5; 0 2 0 3; 5 5 6 3; 7 1 7 2; 6 3 4 2");
        Assert.Equal("", Miscari(3, 1));
    }

    [Fact]
    public void AKingTakesOnlyANeighbourThatNoEnemyPieceDefends()
    {
        Meci("7 1 7 2; 6 7 5 5; 7 2 7 3; 5 5 4 3; 6 1 6 2; 6 6 6 5; 0 1 0 2; 5 7 7 5; 0 2 0 3; 4 3 3 1");
        // Black's knight on 3,1 is defended by the bishop on 7,5, so the king cannot take it.
        Assert.Equal("", Miscari(3, 0));
        Exemplu.Porneste();
        Meci("7 1 7 2; 6 7 5 5; 7 2 7 3; 5 5 4 3; 7 3 7 4; 4 3 3 1; 2 1 2 3; 3 6 3 5; 6 1 6 2; 4 7 0 3");
        Assert.Equal("3,1", Miscari(3, 0));
    }

    [Fact]
    public void CheckmateLoadsTheOtherSidesWin()
    {
        Assert.Equal("scene 3", Meci("2 1 2 2; 3 6 3 4; 1 1 1 3; 4 7 0 3"));
        Exemplu.Porneste();
        Assert.Equal("scene 2", Meci("3 1 3 3; 3 6 3 4; 2 0 5 3; 6 7 5 5; 4 0 0 4; 1 7 2 5; 0 4 2 6"));
    }

    [Fact]
    public void InCheckOnlyMovesThatEndItAreAllowed()
    {
        Meci("3 1 3 3; 4 6 4 4; 3 3 4 4; 4 7 4 4; 6 0 5 2; 4 4 3 4");
        // In check from black's queen on 3,4, white's bishop may only block on 3,1.
        Assert.Equal("3,1", Miscari(2, 0));
        Muta("2 0 3 1; 3 4 3 1");
        Assert.Equal("scene 1", Linie(Exemplu.Stare(), "scene"));
        Assert.Equal("3,1", Miscari(3, 0));
        Assert.Equal("1 P P P K P P P P", Linie(Muta("3 0 3 1"), "1 "));
    }
}
