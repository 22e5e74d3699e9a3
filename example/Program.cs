// Starts the game at its Intro scene, as Unity would, and drives it from the terminal.
using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/// <summary>
/// Alternates frames and terminal turns: frames run until no behaviour has Update or the game
/// quits, then the scene is printed with numbered controls and one typed command is applied.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Player.Start("Intro");
        Stopwatch clock = Stopwatch.StartNew();
        while (true)
        {
            Player.Run(() =>
            {
                Thread.Sleep(20);
                // Seconds since the previous frame: about 0.02 after the sleep, more after waiting
                // at the prompt.
                float delta = (float)clock.Elapsed.TotalSeconds;
                clock.Restart();
                return delta;
            });
            if (Engine.quit)
            {
                return;
            }
            Console.WriteLine(Player.Show());
            Console.Write("> ");
            string line = Console.ReadLine();
            // Null means input has ended.
            if (line == null)
            {
                return;
            }
            if (!Player.Command(line))
            {
                Console.WriteLine("Comando non valido: il numero di un pulsante, o di un campo seguito dal testo");
            }
        }
    }
}
