// Stand-in for the game's servers: runs the HTTP API and the lobby server (LS) on 127.0.0.1 until stopped.
using System;
using System.IO;
using System.Threading;

namespace Server
{
    public static partial class Program
    {
        private const string Usage = "usage: Server [--ls PORT] [--http PORT] [--state FILE] [--commands FILE] [--email E --password P]";

        /// <summary>
        /// Ports: 0 or none = a free port, printed. What the servers keep (accounts, clubs, tables...) is kept in
        /// FILE, by default server-state.json in the working folder; --email and --password add or update an
        /// account. Commands (Commands.cs) come from the console and from lines added to the commands file.
        /// </summary>
        public static int Main(string[] args)
        {
            int ls_port = 0;
            int http_port = 0;
            string file = "server-state.json";
            string commands = null;
            string email = null;
            string password = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ls": ls_port = int.Parse(args[i + 1]); break;
                    case "--http": http_port = int.Parse(args[i + 1]); break;
                    case "--state": file = args[i + 1]; break;
                    case "--commands": commands = args[i + 1]; break;
                    case "--email": email = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            if (1 == args.Length % 2)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            World world = World.Load(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(email))
            {
                world.AddAccount(email, password);
            }
            if (0 == world.accounts.Count)
            {
                Console.Error.WriteLine("no account: give --email and --password (kept in " + world.Path + ")");
                return 2;
            }
            ApiServer api = StartServers(world, ls_port, http_port, out LobbyServer ls);
            Console.WriteLine("LS on 127.0.0.1:" + api.LsPort);
            Console.WriteLine("API on " + api.Host);
            Console.WriteLine("accounts " + string.Join(", ", world.accounts.ConvertAll(a => a.email)));
            Commands.Run(world, ls, commands);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts the lobby server and the HTTP API for the world's accounts on 127.0.0.1 (0 = a free port).
        /// </summary>
        public static ApiServer StartServers(World world_, int ls_port_, int http_port_, out LobbyServer ls_)
        {
            ls_ = new LobbyServer();
            int ls_port = ls_.Start(ls_port_);
            ApiServer api = new ApiServer(world_);
            RegisterAnswers(ls_, api, world_);
            api.Start(http_port_, ls_port);
            return api;
        }
    }
}
