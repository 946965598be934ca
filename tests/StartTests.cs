using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The lobby's start: AlraNo.exe started as the launcher starts it, against the server stand-in on free
    /// local ports, used through its console as a person would.
    /// </summary>
    public class StartTests : StartedServers
    {
        private int _club_lobby_answers;

        public StartTests()
        {
            _world.AddAccount("player@example.com", "secret");
            _ls.On(93, 1013, (c, po, key) =>
            {
                Interlocked.Increment(ref _club_lobby_answers);
                Server.Program.ClubMainLobby(c, po);
            });
        }

        [Fact]
        public void LobbyTakesTheLaunchersSixArgumentsOnly()
        {
            Assert.True(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe", "4242", "-screen-width", "1280", "-screen-height", "720" }, out PayloadInfo info));
            Assert.Equal(4242, info.LauncherPID);

            Assert.False(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe" }, out info));
            Assert.Null(info);
            Assert.False(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe", "launcher", "-screen-width", "1280", "-screen-height", "720" }, out info));
        }

        [Fact]
        public void StartFetchesTheConfigAndReachesLogin()
        {
            using (Lobby lobby = new Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                Assert.True(lobby.Show(l => l.StartsWith("input  LoginPanel/_passwordArea/_inputField")));
            }
        }

        [Fact]
        public void LoginReachesMainWithTheClubLobbyAndAutoLoginsNextTime()
        {
            using (Lobby lobby = new Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                lobby.Send("type LoginPanel/_passwordArea/_inputField secret");
                lobby.Send("click LoginPanel/_login_button");
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
                Assert.True(SpinWait.SpinUntil(() => 0 < _club_lobby_answers, 20000));
                Assert.True(lobby.Show(l => l == "scene PBP_Main"));
                Assert.DoesNotContain(lobby.Lines(), l => l.Contains("Socket_Packet_None_Exception"));
            }
            using (Lobby lobby = new Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Main"));
            }
        }

        [Fact]
        public void WrongPasswordStaysOnLoginWithTheCodesError()
        {
            using (Lobby lobby = new Lobby(_api.Host, _dir))
            {
                Assert.True(lobby.WaitFor(l => l == "scene: PBP_Login"));
                lobby.Send("type LoginPanel/_idInputArea/_inputField player@example.com");
                lobby.Send("type LoginPanel/_passwordArea/_inputField wrong");
                lobby.Send("click LoginPanel/_login_button");
                // ErrorPopups' general text for a code without its own (the sheet holds no texts, so the key).
                Assert.True(lobby.Show(l => l.EndsWith("/popup_instantiate_layer_Toast_message_W(Clone)/_messageText = \"msg_common_err\"")));
                Assert.True(lobby.Show(l => l == "scene PBP_Login"));
                Assert.DoesNotContain("scene: PBP_Main", lobby.Lines());
            }
        }

        /// <summary>
        /// AlraNo.exe with the launcher's six arguments, its console on pipes.
        /// </summary>
        internal class Lobby : IDisposable
        {
            private readonly Process _process;
            private readonly List<string> _lines = new List<string>();
            private readonly ManualResetEventSlim _ended = new ManualResetEventSlim();

            public Lobby(string api_host_, string data_dir_)
            {
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlraNo.exe");
                bool mono = null != Type.GetType("Mono.Runtime");
                ProcessStartInfo info = new ProcessStartInfo(mono ? Process.GetCurrentProcess().MainModule.FileName : exe)
                {
                    Arguments = (mono ? "\"" + exe + "\" " : "") + "4242 -screen-width 1280 -screen-height 720",
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                    // In the executable's folder, as the launcher starts it (the lobby starts its tables there).
                    WorkingDirectory = Path.GetDirectoryName(exe),
                };
                info.EnvironmentVariables["RALVEREL_API_HOST"] = api_host_;
                info.EnvironmentVariables["UNITY_PERSISTENT_DATA_PATH"] = data_dir_;
                // Its own home, so its own registry (~/.mono/registry): a deep link waits there, and another lobby's start clears it.
                info.EnvironmentVariables["HOME"] = data_dir_;
                _process = Process.Start(info);
                _process.OutputDataReceived += (s, e) =>
                {
                    lock (_lines)
                    {
                        if (null != e.Data)
                            _lines.Add(e.Data);
                        else
                            _ended.Set();
                    }
                };
                _process.BeginOutputReadLine();
            }

            public List<string> Lines()
            {
                lock (_lines)
                {
                    return new List<string>(_lines);
                }
            }

            public bool WaitFor(Func<string, bool> match_, int timeout_ms_ = 60000)
            {
                return SpinWait.SpinUntil(() => Lines().Exists(l => match_(l)), timeout_ms_);
            }

            public void Send(string command_)
            {
                _process.StandardInput.WriteLine(command_);
            }

            // Asks the console for the screen until a line of it matches.
            public bool Show(Func<string, bool> match_)
            {
                for (int i = 0; i < 30; i++)
                {
                    int seen = Lines().Count;
                    Send("show");
                    if (SpinWait.SpinUntil(() => Lines().Skip(seen).Any(l => match_(l)), 1000))
                        return true;
                }
                return false;
            }

            public void Dispose()
            {
                Send("quit");
                if (!_process.WaitForExit(10000))
                    _process.Kill();
                // The lobby's tables write to the same pipe and end soon after it, so the pipe is closed only once they
                // have. Under Mono, a read still blocked on a closed descriptor is restarted after a GC signal on the socket
                // that has taken its number since, and takes that socket's bytes (a later test's lobby link missed its answer).
                if (_ended.Wait(30000))
                    _process.Dispose();
            }
        }
    }
}
