// Stand-in for the game's servers: what an operator tells them, one line a command, from the console or added to a
// file the server watches (start/lobby.sh adds a second account this way). Areas add their verbs with On.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Server
{
    public static class Commands
    {
        private static readonly Dictionary<string, Action<World, LobbyServer, string[]>> s_verbs = new Dictionary<string, Action<World, LobbyServer, string[]>>
        {
            // account EMAIL PASSWORD: adds the account (a kept one keeps its password).
            ["account"] = (w, ls, words) => Console.WriteLine("account " + w.AddAccount(words[1], words.Length > 2 ? words[2] : null).email),
        };

        /// <summary>
        /// Registers (or replaces) verb_; the action gets the line's words, the verb first.
        /// </summary>
        public static void On(string verb_, Action<World, LobbyServer, string[]> action_)
        {
            lock (s_verbs)
            {
                s_verbs[verb_] = action_;
            }
        }

        public static void Execute(World world_, LobbyServer ls_, string line_)
        {
            string[] words = line_.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (0 == words.Length)
                return;
            Action<World, LobbyServer, string[]> action;
            lock (s_verbs)
            {
                s_verbs.TryGetValue(words[0], out action);
            }
            try
            {
                if (null == action || words.Length < 2 && words[0] == "account")
                    Console.WriteLine("commands: " + string.Join(", ", s_verbs.Keys));
                else
                    action(world_, ls_, words);
            }
            catch (Exception ex)
            {
                Console.WriteLine(words[0] + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Reads commands from the console and from lines added to file_ (when given) on background threads.
        /// </summary>
        public static void Run(World world_, LobbyServer ls_, string file_)
        {
            new Thread(() =>
            {
                string line;
                while (null != (line = Console.In.ReadLine()))
                    Execute(world_, ls_, line);
            }) { IsBackground = true }.Start();
            if (null == file_)
                return;
            File.WriteAllText(file_, "");
            new Thread(() =>
            {
                using (StreamReader reader = new StreamReader(new FileStream(file_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    while (true)
                    {
                        string line = reader.ReadLine();
                        if (null == line)
                            Thread.Sleep(200);
                        else
                            Execute(world_, ls_, line);
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
