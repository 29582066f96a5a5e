using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's loop is one for the process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the example's scenes on the stand-in's loop, from the menu, and fails
// when a script writes an exception to standard error.
public abstract class Joc : IDisposable
{
    protected const string Inceput =
        "7 r n b k q b n r\n6 p p p p p p p p\n5 . . . . . . . .\n4 . . . . . . . .\n" +
        "3 . . . . . . . .\n2 . . . . . . . .\n1 P P P P P P P P\n0 R N B K Q B N R";

    readonly StringWriter erori = new StringWriter();

    protected Joc()
    {
        Console.SetError(erori);
        Exemplu.Porneste();
    }

    public void Dispose() => Assert.Equal("", erori.ToString());

    protected static string Comenzi(params string[] comenzi) => comenzi.Select(Exemplu.Comanda).Last();

    // Moves as "x y x y; x y x y": a click on the piece, then on its target.
    protected static string Muta(string mutari)
    {
        string stare = Exemplu.Stare();
        foreach (string m in mutari.Split(';'))
        {
            string[] c = m.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Comenzi("click " + c[0] + " " + c[1]);
            stare = Comenzi("click " + c[2] + " " + c[3]);
        }
        return stare;
    }

    protected static string Meci(string mutari = null)
    {
        string stare = Comenzi("press StartGame");
        return mutari == null ? stare : Muta(mutari);
    }

    protected static string Tabla(string stare) => string.Join("\n", stare.Split('\n').Skip(1).Take(8));

    protected static string Linie(string stare, string inceput) => stare.Split('\n').Single(l => l.StartsWith(inceput));

    // The squares highlighted after a click on the piece at x y; a second click drops it.
    protected static string Miscari(int x, int y)
    {
        string linie = Linie(Comenzi($"click {x} {y}"), "highlighted:");
        Comenzi($"click {x} {y}");
        return linie.Substring("highlighted:".Length).Trim();
    }
}
