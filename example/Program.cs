using System;

namespace CalviRio.PlanetCrafterSpawn.Example
{
    public static class Program
    {
        // Commands one a line from standard input until it ends; see the README for the list.
        public static void Main()
        {
            Host host = new Host();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Piped commands are echoed so the output reads as a session.
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                host.Run(line);
            }
        }
    }
}
