// Stand-in for the product's WWBGui.exe / WWBUpgrade.exe, other programs that the launchers start.
// It only shows that it ran: it writes a line to standard output and, where the environment names
// a file in WWB_STUB_LOG, appends the line there, then exits with the code given as its first
// argument or in WWB_STUB_EXIT_CODE (0 when neither is set).
using System;
using System.IO;

namespace WWBStub
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(typeof(Program).Assembly.Location);
            string code = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("WWB_STUB_EXIT_CODE");
            string line = string.Format("{0} ran in {1}", name, Environment.CurrentDirectory);
            Console.WriteLine(line);
            string log = Environment.GetEnvironmentVariable("WWB_STUB_LOG");
            if (!string.IsNullOrEmpty(log))
            {
                File.AppendAllText(log, line + Environment.NewLine);
            }
            return string.IsNullOrEmpty(code) ? 0 : int.Parse(code);
        }
    }
}
