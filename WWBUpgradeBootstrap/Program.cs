/*
 * Launches WWBUpgrade.exe as a child process, waits for it to finish, and logs the start, any
 * exception and the child's exit code.
 */
namespace WWBUpgradeBootstrap
{
    using System;
    using System.Diagnostics;

    internal class Program
    {
        private static void Main(string[] args)
        {
            Process process = new Process();
            // Set only after Start succeeds, so the finally block never reads HasExited or
            // ExitCode on a process that was never started, which would throw.
            bool started = false;
            try
            {
                PelvoTroLog.LogUtils.LogFilename = "Ex.WWBUpgradeBootstrap.log.txt";
                PelvoTroLog.LogUtils.Log("WWBUpgradeBookstrap Start");
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.FileName = "WWBUpgrade.exe";
                process.StartInfo.CreateNoWindow = false;
                process.Start();
                started = true;
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                PelvoTroLog.LogUtils.LogException(ex);
            }
            finally
            {
                if (started && process.HasExited)
                {
                    PelvoTroLog.LogUtils.Log($"Exit from program: {process.ExitCode}");
                }
            }
        }
    }
}
