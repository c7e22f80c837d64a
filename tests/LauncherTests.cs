using System.IO;
using System.Threading;
using Xunit;

namespace WebWatchBot.Tests
{
    public class LauncherTests
    {
        // PelvoTroLog's default log folder; under Mono it is a folder of that name in the working folder.
        private const string LogDirectory = "c:\\ProgramData\\MiraTec\\";

        [Fact]
        public void UpgradeBootstrapRunsTheUpgradeAndLogsItsExitCode()
        {
            // Each run gets its own copy, so its log files and the deletion below never reach the
            // build output or other tests.
            string dir = Harness.CopyOutput("WWBUpgradeBootstrap");
            string ran = Path.Combine(dir, "ran.txt");
            // The 3 passed here is the code the bootstrap must write to its log.
            Harness.RunMono(dir, "WWBUpgradeBootstrap.exe", "WWB_STUB_EXIT_CODE", "3", "WWB_STUB_LOG", ran);
            Assert.Contains("WWBUpgrade ran", File.ReadAllText(ran));
            // Under Mono on Unix the backslash path is not rooted, so Path.Combine puts it inside
            // the copied folder.
            string log = File.ReadAllText(Path.Combine(dir, LogDirectory, "Ex.WWBUpgradeBootstrap.log.txt"));
            Assert.Contains("WWBUpgradeBookstrap Start", log);
            Assert.Contains("Exit from program: 3", log);
        }

        [Fact]
        public void UpgradeBootstrapLogsTheExceptionWhenTheUpgradeIsMissing()
        {
            string dir = Harness.CopyOutput("WWBUpgradeBootstrap");
            File.Delete(Path.Combine(dir, "WWBUpgrade.exe"));
            Harness.RunMono(dir, "WWBUpgradeBootstrap.exe");
            string log = File.ReadAllText(Path.Combine(dir, LogDirectory, "Ex.WWBUpgradeBootstrap.log.txt"));
            Assert.Contains("Exception:", log);
            // A start that throws is logged, and no exit code may follow it.
            Assert.DoesNotContain("Exit from program", log);
        }

        [Fact]
        public void GuiBootstrapStartsTheGuiAndReturns()
        {
            string dir = Harness.CopyOutput("WWBGuiBootstrap");
            string ran = Path.Combine(dir, "ran.txt");
            Assert.Equal(0, Harness.RunMono(dir, "WWBGuiBootstrap.exe", "WWB_STUB_LOG", ran));
            // The bootstrap returns without waiting for the GUI, so poll for its file: up to 100 ×
            // 100 ms, 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(ran); i++) Thread.Sleep(100);
            Assert.Contains("WWBGui ran", File.ReadAllText(ran));
        }
    }
}
