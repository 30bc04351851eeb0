// The start: loads the scene Launch, then reads the player's commands from standard input until quit.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            var host = new GameHost(Console.Out);
            host.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                if (!host.Execute(line)) break;
            }
            // As Unity does on quitting, what the game saved is written out.
            UnityEngine.PlayerPrefs.Save();
            return 0;
        }
    }
}
