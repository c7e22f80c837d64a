using System;
using System.Diagnostics;
using System.IO;

namespace WebWatchBot.Tests
{
    /// <summary>Paths and process helpers shared by the tests.</summary>
    public static class Harness
    {
        public static string Root
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("WWB_ROOT");
                if (!string.IsNullOrEmpty(dir)) return dir;
                dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "WebWatchBot.slnx"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>A PelvoTro.Util that keeps its log in memory and shows error messages.</summary>
        public static PelvoTro.Util MemoryUtil()
        {
            var util = new PelvoTro.Util { InMemoryLog = true, ShowErrorMessages = true };
            util.InitalizeInMemoryLog();
            return util;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wwbtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Copies a build output folder to a new temporary folder and returns it.</summary>
        public static string CopyOutput(string project)
        {
            string from = Path.Combine(Root, project, "bin", "Debug", "net48");
            string to = TempDir();
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            return to;
        }

        /// <summary>Runs a program under Mono in a folder and returns its exit code.</summary>
        public static int RunMono(string dir, string exe, params string[] env)
        {
            var info = new ProcessStartInfo("mono", exe) { WorkingDirectory = dir, UseShellExecute = false };
            for (int i = 0; i + 1 < env.Length; i += 2) info.EnvironmentVariables[env[i]] = env[i + 1];
            using (Process p = Process.Start(info))
            {
                p.WaitForExit(60000);
                return p.ExitCode;
            }
        }
    }
}
