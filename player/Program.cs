// The start: dotnet run --project player -- [--level N] [--prefs FILE] [--ad-host PORT]
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        int level = 0;
        string prefs = null;
        // Reads the arguments in pairs, ignoring a trailing unpaired one and any unknown flag.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--level") level = int.Parse(args[i + 1]);
            else if (args[i] == "--prefs") prefs = args[i + 1];
            else if (args[i] == "--ad-host") { new AdHost(int.Parse(args[i + 1])).Serve(); return 0; }
        }
        var player = new Player(level, prefs);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // These three error kinds print "? line: message" and reading goes on; any other
            // exception ends the run.
            try { player.Run(line); }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + line + ": " + e.Message);
            }
        }
        // Prints the final screen at the end of input, then saves the prefs when a path was given.
        Console.Write(Player.Show());
        if (prefs != null) PlayerPrefs.Save(prefs);
        return 0;
    }
}
