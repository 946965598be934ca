// Stand-in for the game's servers: runs the HTTP API and the lobby server (LS) on 127.0.0.1 until stopped.
using System;
using System.IO;
using System.Threading;

namespace Server
{
    public static partial class Program
    {
        private const string Usage = "usage: Server [--ls PORT] [--http PORT] [--account FILE] [--email E --password P]";

        /// <summary>
        /// Ports: 0 or none = a free port, printed. The account (e-mail, password and what the servers
        /// issued it) is kept in FILE, by default server-account.json in the working folder.
        /// </summary>
        public static int Main(string[] args)
        {
            int ls_port = 0;
            int http_port = 0;
            string file = "server-account.json";
            string email = null;
            string password = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ls": ls_port = int.Parse(args[i + 1]); break;
                    case "--http": http_port = int.Parse(args[i + 1]); break;
                    case "--account": file = args[i + 1]; break;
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
            Account account = Account.Load(Path.GetFullPath(file), email, password);
            if (string.IsNullOrEmpty(account.email) || string.IsNullOrEmpty(account.password))
            {
                Console.Error.WriteLine("no account: give --email and --password (kept in " + account.Path + ")");
                return 2;
            }
            ApiServer api = StartServers(account, ls_port, http_port, out LobbyServer ls);
            Console.WriteLine("LS on 127.0.0.1:" + api.LsPort);
            Console.WriteLine("API on " + api.Host);
            Console.WriteLine("account " + account.email);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Starts the lobby server and the HTTP API for the account on 127.0.0.1 (0 = a free port).
        /// </summary>
        public static ApiServer StartServers(Account account_, int ls_port_, int http_port_, out LobbyServer ls_)
        {
            ls_ = new LobbyServer();
            int ls_port = ls_.Start(ls_port_);
            RegisterLobbyAnswers(ls_, account_);
            ApiServer api = new ApiServer(account_);
            api.Start(http_port_, ls_port);
            return api;
        }

        // The lobby server's answers in the game's packets (LobbyAnswers.cs, built once those packets compile).
        static partial void RegisterLobbyAnswers(LobbyServer ls_, Account account_);
    }
}
