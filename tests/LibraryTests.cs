using System;
using System.IO;
using Microsoft.Win32;
using PelvoTro;
using Xunit;

namespace WebWatchBot.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void PelvoTroLogWritesAndArchivesPastOneMillionBytes()
        {
            string dir = Harness.TempDir();
            // LogUtils settings are static, so they are set before the first Log call and stay in
            // force for later callers.
            PelvoTroLog.LogUtils.LogDirectory = dir;
            PelvoTroLog.LogUtils.LogFilename = "test.log.txt";
            PelvoTroLog.LogUtils.LogFilenameArchive = "test.archive.txt";
            PelvoTroLog.LogUtils.Log("first line");
            Assert.Contains("(NONE)  : anonymous", File.ReadAllText(Path.Combine(dir, "test.log.txt")));
            // Appending 1,000,001 bytes pushes the file past one million, so the next Log moves
            // the old content to the archive and starts a new log.
            File.AppendAllText(Path.Combine(dir, "test.log.txt"), new string('x', 1000001));
            PelvoTroLog.LogUtils.Log("after archive");
            Assert.Contains("first line", File.ReadAllText(Path.Combine(dir, "test.archive.txt")));
            string log = File.ReadAllText(Path.Combine(dir, "test.log.txt"));
            Assert.Contains("after archive", log);
            Assert.DoesNotContain("first line", log);
        }

        [Fact]
        public void Base64RoundTripLeavesNoTrailingNulls()
        {
            string encoded = Base64.ToBase64("search text&more&");
            // The decoded text must equal the input exactly, with no trailing null characters.
            Assert.Equal("c2VhcmNoIHRleHQmbW9yZSY=", encoded);
            Assert.Equal("search text&more&", Base64.FromBase64(encoded));
        }

        [Fact]
        public void Base64GivesTheLengthOfDecodedBytesWithZeros()
        {
            // length counts the decoded bytes, zeros included; the array may be longer, so only
            // its first length bytes round-trip.
            byte[] bytes = Base64.FromBase64("AAABAA==", out int length);
            Assert.Equal(4, length);
            Assert.Equal("AAABAA==", Convert.ToBase64String(bytes, 0, length));
        }

        [Fact]
        public void UtilKeepsErrorsInItsLog()
        {
            Util util = Harness.MemoryUtil();
            util.CaptureError("a <bad> thing");
            Assert.Equal("a <bad> thing", util.LastError);
            // LastError keeps the raw text; the log string escapes it and ends it with <br>.
            Assert.Contains("a &lt;bad&gt; thing<br>", util.GetLogFileString(true));
            util.ClearErrors();
            // ClearErrors resets LastError to null and empties the collection.
            Assert.Null(util.LastError);
            Assert.Empty(util.ErrorCollectionStrings);
        }

        [Fact]
        public void GetDateRangeGivesTodayAndLastMonth()
        {
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            Assert.True(Util.GetDateRange((int)Util.TIME_FRAME.IDX_TODAY, ref start, ref end));
            Assert.Equal(DateTime.Today, start);
            Util.GetDateRange((int)Util.TIME_FRAME.IDX_LAST_MONTH, ref start, ref end);
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Assert.Equal(first.AddMonths(-1), start);
            // Only the date part of end is compared, because end may carry a time of day.
            Assert.Equal(first.AddDays(-1).Date, end.Date);
        }

        [Fact]
        public void FileUtilWritesAndReadsLines()
        {
            string file = Path.Combine(Harness.TempDir(), "f.txt");
            FileUtil.StringToFile(file, "one\r\ntwo\r\nthree\r\n");
            Assert.Equal("one\r\ntwo\r\nthree\r\n", FileUtil.FileToString(file));
            Assert.Equal("one|two|", FileUtil.FileToString(file, 2, "|", 0));
            // A missing file gives a text containing "--** ", not null; only a null path gives
            // null.
            Assert.Contains("--** ", FileUtil.FileToString(file + ".missing", 2, "|", 0));
        }

        [Fact]
        public void FileUtilClosesTheFileItRead()
        {
            string file = Path.Combine(Harness.TempDir(), "f.txt");
            File.WriteAllText(file, "one\r\ntwo\r\n");
            // Opening with FileShare.None fails while any handle to the file is still open, so
            // each call after a read shows that FileToString closed the file.
            Action released = () => { using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { } };
            FileUtil.FileToString(file);
            released();
            FileUtil.FileToString(file, 1, "|", 0);
            released();
            FileUtil.FileToString(file, 1, "|", 1);
            released();
            File.WriteAllText(file, "");
            // An empty file read from the end gives null.
            Assert.Null(FileUtil.FileToString(file, 1, "|", 1));
            released();
        }

        [Fact]
        public void ExRegistryReadsAnHklmValue()
        {
            const string key = @"SOFTWARE\WebWatchBotTests\General";
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key)) k.SetValue("DATA_PATH", "/tmp/wwb");
            Util util = new Util();
            string value = null;
            Assert.True(new ExRegistry(util).GetHKLMValueString(key, "DATA_PATH", ref value));
            Assert.Equal("/tmp/wwb", value);
            Assert.False(new ExRegistry(util).GetHKLMValueString(key + "Missing", "DATA_PATH", ref value));
            // A missing key returns false and resets value to null.
            Assert.Null(value);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WebWatchBotTests");
        }

        [Fact]
        public void DBCoreReportsWhenNoServerAnswers()
        {
            Util util = Harness.MemoryUtil();
            // Nothing listens on port 1, and the 2-second timeout keeps the wait short.
            DBCore db = new DBCore(util, "Server=127.0.0.1,1;Database=WebWatchBot;User ID=sa;Password=x;Connect Timeout=2");
            Assert.False(db.Initialize(null));
            Assert.False(db.IsConnected);
            Assert.Contains("(01001) Cannot Connect to the database", db.GetLastError());
        }
    }
}
