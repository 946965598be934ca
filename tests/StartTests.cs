using Xunit;

namespace Tests
{
    /// <summary>
    /// The lobby's start: the launcher's command line (what start/lobby.sh gives AlraNo.exe).
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LobbyTakesTheLaunchersSixArgumentsOnly()
        {
            Assert.True(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe", "4242", "-screen-width", "1280", "-screen-height", "720" }, out PayloadInfo info));
            Assert.Equal(4242, info.LauncherPID);

            Assert.False(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe" }, out info));
            Assert.Null(info);
            Assert.False(PayloadInfo.TryParseSixArgs(new[] { "AlraNo.exe", "launcher", "-screen-width", "1280", "-screen-height", "720" }, out info));
        }
    }
}
