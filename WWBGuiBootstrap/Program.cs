/*
 * Starts WWBGui.exe as a separate windowless process and returns without waiting for it; any
 * exception during setup or start is printed to the console.
 */
using System;

using PelvoTroLog;

namespace WWBGuiBootstrap
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Diagnostics.Process bootStrap = new System.Diagnostics.Process();
            try {
                LogUtils.LogFilename = "";
                // CreateNoWindow only takes effect when UseShellExecute is false.
                bootStrap.StartInfo.UseShellExecute = false;
                bootStrap.StartInfo.FileName = "WWBGui.exe";
                bootStrap.StartInfo.CreateNoWindow = true;
                bootStrap.Start();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }

        }
    }
}
