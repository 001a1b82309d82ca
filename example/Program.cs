/*
 * Picks the game session from the first command-line argument, compared case-insensitively; a
 * missing argument counts as empty and, like any other name, prints usage and returns 1.
 */
using System;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string game = args.Length > 0 ? args[0] : "";
            if (game.Equals("DorviZo", StringComparison.OrdinalIgnoreCase))
            {
                DorviZoSession.Play();
                return 0;
            }
            if (game.Equals("TelneRel", StringComparison.OrdinalIgnoreCase))
            {
                TelneRelSession.Play();
                return 0;
            }
            Console.WriteLine("usage: dotnet run --project example -- DorviZo|TelneRel");
            return 1;
        }
    }
}
