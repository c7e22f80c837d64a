// Calls the libraries as a caller would: reads its options with CommandLine.Utility.Arguments, fetches
// a page with PelvoTro.HttpUtil, signs in to the web API and posts JSON with PelvoTro.WebServiceUtils,
// and reads a server certificate with MelneTro.MonitorServerCertificate (refused here: no licence).
// Usage: mono LibraryExample.exe [-url URL] [-api BASEURI -user NAME -password PASSWORD] [-host HOST]
using System;
using CommandLine.Utility;
using MelneTro.WebWatchBotObjects;
using PelvoTro;

static class Program
{
    static void Main(string[] argv)
    {
        var args = new Arguments(argv);
        var util = new Util { InMemoryLog = true, ShowErrorMessages = true };
        util.InitalizeInMemoryLog();
        DateTime start = DateTime.MinValue, end = DateTime.MinValue;
        Util.GetDateRange((int)Util.TIME_FRAME.IDX_LAST_WEEK, ref start, ref end);
        Console.WriteLine("Last week: {0:yyyy-MM-dd} to {1:yyyy-MM-dd}", start, end);
        if (args["url"] != null)
            Console.WriteLine("Page: {0} characters", HttpUtil.GetWebPage(args["url"], HttpUtil.CharsetTypes.ISO_8859_1).Length);
        if (args["api"] != null)
        {
            var api = new WebServiceUtils { BaseURI = new Uri(args["api"]) };
            if (api.LoginUser(args["user"], args["password"]))
                Console.WriteLine("Posted and read back: " + api.HttpPost("example", "{\"from\":\"LibraryExample\"}"));
            else
                Console.WriteLine("Sign-in refused");
        }
        if (args["host"] != null)
        {
            var certificate = new MonitorServerCertificate(util);
            Console.WriteLine("Certificate read: {0}", certificate.Initialize(args["host"]));
            Console.Write(util.GetLogFileString(false));
        }
    }
}
