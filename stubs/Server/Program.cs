// Stand-in for the game's servers: runs the lobby server (LS) on 127.0.0.1 until stopped.
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        /// <summary>
        /// Argument: the LS port (0 or none = a free port, printed).
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 0;
            if (0 < args.Length && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: Server [ls_port]");
                return 2;
            }
            LobbyServer ls = new LobbyServer();
            Console.WriteLine("LS on 127.0.0.1:" + ls.Start(port));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
