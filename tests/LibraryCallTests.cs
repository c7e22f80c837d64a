using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CommandLine.Utility;
using MelneTro;
using MelneTro.WebWatchBotObjects;
using PelvoTro;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>A folder served on 127.0.0.1 by a small listener, and the web API stand-in (stubs/WebApi).</summary>
    public sealed class ServersFixture : IDisposable
    {
        public readonly string Site = Harness.TempDir();
        public readonly string SiteUrl = "http://127.0.0.1:" + FreePort() + "/";
        public readonly Uri ApiUrl;
        private readonly HttpListener site = new HttpListener();
        private readonly Process api;

        /// <summary>
        /// xUnit makes one fixture for all tests of LibraryWebCallTests and disposes it after the
        /// last one.
        /// </summary>
        public ServersFixture()
        {
            site.Prefixes.Add(SiteUrl);
            site.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            int port = FreePort();
            string exe = Path.Combine(Harness.Root, "stubs", "WebApi", "bin", "Debug", "net48", "WebApi.exe");
            api = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} admin secret")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            api.StandardOutput.ReadLine(); // "WebApi stand-in listening on ..."
            ApiUrl = new Uri($"http://127.0.0.1:{port}/ExWebAPI/");
        }

        /// <summary>
        /// Port 0 lets the system pick a free port; the probe is stopped at once so a listener can
        /// bind that port.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Serves files under Site by URL path; a missing file gets 404 with an empty body. Closing
        /// the listener makes GetContext throw, which ends the loop.
        /// </summary>
        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext c = site.GetContext();
                    string file = Path.Combine(Site, c.Request.Url.AbsolutePath.TrimStart('/'));
                    byte[] bytes = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    if (!File.Exists(file)) c.Response.StatusCode = 404;
                    c.Response.ContentLength64 = bytes.Length;
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            }
            catch (Exception) { } // the listener was closed
        }

        public void Dispose()
        {
            site.Close();
            api.StandardInput.Close(); // the stand-in stops when its input ends
            api.WaitForExit(5000);
        }
    }

    public class LibraryWebCallTests : IClassFixture<ServersFixture>
    {
        /// <summary>
        /// Only the bytes matter: tests compare what was saved with them exactly.
        /// </summary>
        private static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0, 1, 2, 3 };
        private readonly ServersFixture servers;

        public LibraryWebCallTests(ServersFixture servers) { this.servers = servers; }

        /// <summary>
        /// Writes content under the served folder, creating subfolders, and returns its URL.
        /// </summary>
        private string Serve(string name, byte[] content)
        {
            string file = Path.Combine(servers.Site, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content);
            return servers.SiteUrl + name;
        }

        [Fact]
        public void GetWebPageDecodesWithTheChosenCharset()
        {
            // 0xE9 is é in ISO-8859-1 but outside ASCII, so the ASCII decoder gives '?' for it.
            string url = Serve("latin1.html", new byte[] { 0x63, 0x61, 0x66, 0xE9 });
            Assert.Equal("caf\u00e9", HttpUtil.GetWebPage(url, HttpUtil.CharsetTypes.ISO_8859_1));
            Assert.Equal("caf?", HttpUtil.GetWebPage(url, HttpUtil.CharsetTypes.US_ASCII));
        }

        [Fact]
        public void SaveWebImageWritesTheFileOrBase64()
        {
            string url = Serve("a.png", Png);
            string file = Path.Combine(Harness.TempDir(), "a.png");
            Assert.True(HttpUtil.SaveWebImage(url, file));
            Assert.Equal(Png, File.ReadAllBytes(file));
            Assert.True(HttpUtil.SaveWebImage(url, out string base64));
            Assert.Equal(Convert.ToBase64String(Png), base64);
            // A missing file gets 404, and both overloads must return false.
            Assert.False(HttpUtil.SaveWebImage(servers.SiteUrl + "missing.png", out base64));
            Assert.False(HttpUtil.SaveWebImage(servers.SiteUrl + "missing.png", file));
        }

        [Fact]
        public void SavePageLocallySavesItsImagesInTheFolderAndRewritesTheLinks()
        {
            Serve("site/img/a.png", Png);
            Serve("site/img/b.gif", new byte[] { 0x47, 0x49, 0x46, 0 });
            string url = Serve("site/index.html", Encoding.ASCII.GetBytes(
                "<img src=\"img/a.png\"><img src='/site/img/b.gif'><a href=\"other.html\">x</a>"));
            string dir = Harness.TempDir();
            // index.html sits in site/, so img/a.png and /site/img/b.gif both resolve to
            // site/img/. Images are saved flat in dir by file name, each link keeps its quote
            // style, and the non-image link becomes absolute.
            HttpUtil.SavePageLocally(url, dir, true, true, true, out string html, out Hashtable images, out string page,
                HttpUtil.CharsetTypes.US_ASCII);
            // The page is saved as page1.html in dir, and the file holds the same html that is
            // returned.
            Assert.Equal(Path.Combine(dir, "page1.html"), page);
            Assert.Equal(html, File.ReadAllText(page));
            Assert.Equal($"<img src=\"file://{dir}/a.png\"><img src='file://{dir}/b.gif'><a href=\"{servers.SiteUrl}site/other.html\">x</a>", html);
            Assert.Equal(new byte[] { 0x47, 0x49, 0x46, 0 }, File.ReadAllBytes(Path.Combine(dir, "b.gif")));
            Assert.Equal(2, images.Count);

            string mail = "<img src=\"img/a.png\">";
            var embedded = new Hashtable();
            // With only the first flag set, FixHtml points the image at cid: and its file name and
            // keeps its Base64 keyed by the local path.
            HttpUtil.FixHtml("src=", url, dir, true, false, false, ref mail, ref embedded);
            Assert.Equal("<img src=\"cid:a.png\">", mail);
            Assert.Equal(Convert.ToBase64String(Png), embedded[Path.Combine(dir, "a.png")]);
        }

        [Fact]
        public void SavePageLocallyLeavesABrokenImageAndRewritesTheNextOne()
        {
            Serve("broken/img/a.png", Png);
            string url = Serve("broken/index.html", Encoding.ASCII.GetBytes("<img src=\"img/gone.png\"><img src=\"img/a.png\">"));
            string dir = Harness.TempDir();
            HttpUtil.SavePageLocally(url, dir, true, true, true, out string html, out Hashtable images, out string page,
                HttpUtil.CharsetTypes.US_ASCII);
            // An image that fails to download is left as written and does not stop the next one;
            // only the saved image is in images.
            Assert.Equal($"<img src=\"img/gone.png\"><img src=\"file://{dir}/a.png\">", html);
            Assert.Single(images.Keys.Cast<string>());
        }

        [Fact]
        public void FixHtmlResolvesTheLinksOfAnHttpsPage()
        {
            string html = "<a href=\"/x.html\"><a href=\"y.html\">";
            var images = new Hashtable();
            // A root-relative link takes the page's scheme and host; a relative one also takes the
            // page's folder.
            HttpUtil.FixHtml("href=", "https://127.0.0.1/site/index.html", Harness.TempDir(), false, false, false, ref html, ref images);
            Assert.Equal("<a href=\"https://127.0.0.1/x.html\"><a href=\"https://127.0.0.1/site/y.html\">", html);
        }

        [Fact]
        public void SavePageLocallyTakesALocalPathname()
        {
            string source = Harness.TempDir(), dir = Harness.TempDir();
            File.WriteAllBytes(Path.Combine(source, "a.png"), Png);
            File.WriteAllText(Path.Combine(source, "index.html"), "<img src=\"a.png\"><a href=\"other.html\">x</a>");
            HttpUtil.SavePageLocally(Path.Combine(source, "index.html"), dir, true, true, true, out string html, out Hashtable images,
                out string page, HttpUtil.CharsetTypes.US_ASCII);
            Assert.Equal($"<img src=\"file://{dir}/a.png\"><a href=\"{source}/other.html\">x</a>", File.ReadAllText(page));
            Assert.Equal(Png, File.ReadAllBytes(Path.Combine(dir, "a.png")));
        }

        [Fact]
        public void WebServiceUtilsSignsInThenPostsPutsAndGetsJson()
        {
            var api = new WebServiceUtils { BaseURI = servers.ApiUrl };
            Assert.False(api.LoginUser("admin", "wrong"));
            Assert.True(api.LoginUser("admin", "secret"));
            string item = "{\"id\":7,\"name\":\"caf\u00e9\"}";
            Assert.Equal(item, api.HttpPost("items/7", item));
            Assert.Equal("caf\u00e9", WebServiceUtils.Deserialize<Dictionary<string, string>>(api.HttpGet("items/7"))["name"]);
            api.HttpPut("notes/1", "hello");
            Assert.Equal("hello", WebServiceUtils.Deserialize<string>(api.HttpGet("notes/1")));
        }

        [Fact]
        public void WebServiceUtilsReportsAFailedSignInAfterAnEarlierOne()
        {
            var api = new WebServiceUtils { BaseURI = servers.ApiUrl };
            Assert.True(api.LoginUser("admin", "secret"));
            // A token from the earlier sign-in must not make a later wrong password count as
            // success.
            Assert.False(api.LoginUser("admin", "wrong"));
        }

        [Fact]
        public void WebServiceUtilsGivesARefusedTokenToTheCallerInsteadOfRetryingForever()
        {
            var api = new WebServiceUtils { BaseURI = servers.ApiUrl };
            api.LoginData.access_token = "not-a-token";
            // Running on a task makes a retry loop fail the test after 20 seconds instead of
            // hanging it: a timed-out Wait returns false, and Assert.Throws then fails.
            Task<string> get = Task.Run(() => api.HttpGet("items/7"));
            Assert.Throws<AggregateException>(() => get.Wait(20000));
            Assert.IsType<UnauthorizedAccessException>(get.Exception.InnerException);
        }

    }

    public class LibraryCallTests
    {
        [Fact]
        public void ArgumentsReadsTheFormsItsCommentsGive()
        {
            // Keys match without case (Quoted is read as quoted), a flag with no value reads as
            // true, surrounding quotes are dropped, and a repeated key keeps its first value.
            var args = new Arguments(new[] { "-param1", "value1", "--param2", "-param3", "'nice'",
                "-Quoted", "\"a b\"", "-param1", "second", "-last" });
            Assert.Equal("value1", args["param1"]);
            Assert.Equal("true", args["param2"]);
            Assert.Equal("nice", args["param3"]);
            Assert.Equal("a b", args["quoted"]);
            Assert.Equal("true", args["last"]);
            Assert.Null(args["missing"]);
        }

        [Fact]
        public void MonitorServerCertificateLogsTheGetAndTheLicenceRefusal()
        {
            var util = Harness.MemoryUtil();
            var cert = new MonitorServerCertificate(util);
            Assert.False(cert.Initialize("https://127.0.0.1/", "user", "password"));
            Assert.Contains("]GET https://127.0.0.1/ HTTP/1.0 CRLF", cert.LastErrorLog);
            Assert.Contains("IPWorksSSL Https: no valid run-time licence was found for the key given.", cert.LastErrorLog);
            // After a failed Initialize the getters give null and -1; LastError is matched with
            // its trailing space.
            Assert.Null(cert.GetAllData().Subject);
            Assert.Null(cert.GetIssuer());
            Assert.Equal(-1, cert.GetPublicKeyLength());
            Assert.Equal("Class is not initialized ", cert.LastError);
        }

        [Fact]
        public void WatchItemShortensOutputAndLogPathsOverMaxPath()
        {
            // name is 200 characters and data 66, so every path below is longer than 259
            // characters.
            string name = new string('n', 200), data = "/tmp/" + new string('d', 60) + "/";
            long id = Convert.ToInt64(WebSession.Sql("INSERT INTO WatchItem (DisplayName, WatchURL) VALUES (@p0, ''); SELECT MAX(Id) FROM WatchItem", name));
            var db = new DBCore(Harness.MemoryUtil(), WebSession.ConnectionString);
            Assert.True(db.Initialize(null), db.GetLastError());
            // A GUID name keeps this item's registry key apart from other runs; the key is deleted
            // at the end.
            var item = new WatchItem(db, Harness.MemoryUtil(), id, "test-" + Guid.NewGuid().ToString("N"));
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(item.RegistryPath + "General"))
            {
                key.SetValue("DATA_PATH", data);
                key.SetValue("LOG_TYPE", "1");
            }
            // full is 66 + the digits of id + 1 + 200 characters. It is cut so that with the
            // extension it is 260: 255 + .html, or 256 + .txt. The log name is cut to 259 and has
            // no extension.
            string full = data + id + @"\" + name;
            Assert.Equal(full.Substring(0, 255) + ".html", item.GetOutputFilename((uint)WatchItem.WATCH_TYPES.HTTP));
            Assert.Equal(full.Substring(0, 256) + ".txt", item.GetOutputFilename((uint)WatchItem.WATCH_TYPES.PING));
            // false gives the bare file name, which is not cut.
            Assert.Equal(name + ".txt", item.GetOutputFilename((uint)WatchItem.WATCH_TYPES.PING, false));
            Assert.Equal((data + id + @"\logs\" + name).Substring(0, 259), item.GetLogFilename());
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(item.RegistryPath.TrimEnd('\\'));
        }

        [Fact]
        public void ThreadManagerRunsItsWorkersIntoTheLicenceRefusalAndSavesTheirLogs()
        {
            // File names are appended straight to LogFolder, so it must end with a separator.
            ThreadManager.LogFolder = Harness.TempDir() + "/";
            new ThreadManager().Main();
            Assert.Contains("Starting worker thread Thread 999", File.ReadAllText(ThreadManager.LogFolder + "mainthread-log.txt"));
            string worker = File.ReadAllText(ThreadManager.LogFolder + "thread-Thread 1-log.txt");
            Assert.Contains("Message: IPWorks Http: no valid run-time licence was found.", worker);
            Assert.Contains("worker thread Thread 1: terminated", worker);
        }

        [Fact]
        public void UtilKeepsAFileLogAndSavesItsMemoryLog()
        {
            string dir = Harness.TempDir();
            var util = new Util { ShowErrorMessages = true };
            util.InitializeLogFile(Path.Combine(dir, "log.txt"), false);
            util.CaptureError("disk <full>");
            // The log string HTML-escapes the message, while LastError keeps the raw text (see
            // UtilKeepsErrorsInItsLog).
            Assert.Contains("]disk &lt;full&gt;", util.GetLogFileString(true));
            util.CloseLogFile();
            // Closing the log file appends the total operation time.
            Assert.Contains("Total Operation Time: ", File.ReadAllText(Path.Combine(dir, "log.txt")));
            var memory = Harness.MemoryUtil();
            memory.WriteToLogFile("kept in memory");
            Assert.True(memory.SaveInMemoryLog(Path.Combine(dir, "memory.txt")));
            // Memory log lines end in CRLF even under Mono on Unix.
            Assert.EndsWith("]kept in memory\r\n", File.ReadAllText(Path.Combine(dir, "memory.txt")));
        }

        [Fact]
        public void ShellExecuteRunsAProgramFromTheSystemPath()
        {
            string file = Path.Combine(Harness.TempDir(), "touched");
            // Needs a touch program on PATH.
            Util.ShellExecute("touch", file);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void UtilFormatsSpansFilenamesAndDays()
        {
            var util = new Util();
            // Leading zero parts are left out, so 5 s 6 ms gives "5sec, 6ms", and a zero span
            // gives an empty string.
            Assert.Equal("1hour 2min 3sec, 4ms", util.FormatTimeSpan(new TimeSpan(0, 1, 2, 3, 4)));
            Assert.Equal("5sec, 6ms", util.FormatTimeSpan(new TimeSpan(0, 0, 0, 5, 6)));
            Assert.Equal("", util.FormatTimeSpan(TimeSpan.Zero));
            // With true, '/', ':', ' ' and '?' each become '_'; with false, spaces are kept.
            Assert.Equal("a_b_c_d_.txt", util.GetSafeFilename("a/b:c d?.txt", true));
            Assert.Equal("a b.txt", util.GetSafeFilename("a b.txt", false));
            // Days count from 1 for Sunday to 7 for Saturday; 0 gives an empty string.
            Assert.Equal("Sunday", Util.GetDayOfWeekText(1));
            Assert.Equal("Saturday", Util.GetDayOfWeekText(7));
            Assert.Equal("", Util.GetDayOfWeekText(0));
        }

        [Fact]
        public void YesterdayEndsAtTheEndOfYesterday()
        {
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            Util.GetDateRange((int)Util.TIME_FRAME.IDX_YESTERDAY, ref start, ref end);
            Assert.Equal(DateTime.Today.AddDays(-1), start);
            // Yesterday ends one second before midnight today, not at midnight.
            Assert.Equal(DateTime.Today.AddSeconds(-1), end);
        }

        [Fact]
        public void LastWeekRunsFromMondayToMondayBeforeThisWeekAlsoOnASunday()
        {
            // On a Sunday the loop steps back six days, so a week runs Monday to Sunday. Last week
            // ends at this Monday 00:00, not a second before it as yesterday does.
            DateTime start = DateTime.MinValue, end = DateTime.MinValue, monday = DateTime.Today;
            while (monday.DayOfWeek != DayOfWeek.Monday) monday = monday.AddDays(-1);
            Util.GetDateRange((int)Util.TIME_FRAME.IDX_LAST_WEEK, ref start, ref end);
            Assert.Equal(monday.AddDays(-7), start);
            Assert.Equal(monday, end);
        }

        [Fact]
        public void ErrorCollectionToHtmlEndsEachErrorWithOneBreak()
        {
            var errors = new ErrorCollection { "one\r\ntwo", "three<br>" };
            // CRLF becomes <br>, and text that already ends in <br> gets no second one.
            Assert.Equal(new[] { "one<br>two<br>", "three<br>" }, errors.ToHtml().Cast<string>());
        }

        [Fact]
        public void HashtableExDeepCopyReplacesItsEntriesWithStringCopies()
        {
            // DeepCopy drops the old entry, stores values as strings (1 becomes "1") and keeps
            // null as null. Later changes to source don't reach the copy.
            var source = new Hashtable { { "a", 1 }, { "b", null } };
            var copy = new HashtableEx { { "old", "x" } };
            copy.DeepCopy(source);
            source["a"] = 2;
            Assert.Equal(2, copy.Count);
            Assert.Equal("1", copy["a"]);
            Assert.Null(copy["b"]);
        }

        [Fact]
        public void FileToStringReadsTheLastLinesForwardAndNullForNoFile()
        {
            string file = Path.Combine(Harness.TempDir(), "long.txt");
            File.WriteAllText(file, string.Concat(Enumerable.Range(1, 300).Select(i => "line " + i + "\r\n")));
            // With 1 as the last argument the last 2 lines come back, each followed by the
            // separator; with 0, the first ones (see FileUtilWritesAndReadsLines). The short
            // result shows the whole file was not returned.
            string tail = FileUtil.FileToString(file, 2, "|", 1);
            Assert.EndsWith("line 299|line 300|", tail);
            Assert.True(tail.Length < 300);
            Assert.Null(FileUtil.FileToString(null));
        }
    }
}
