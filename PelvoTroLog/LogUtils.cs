/*
 * Appends timestamped, categorized lines to a text log file, with helpers that format exceptions
 * into the same line layout. Before each write, Log calls ArchiveLogFile. ArchiveLogFile moves the
 * log to the archive filename once the log grows past a size limit, replacing any earlier archive.
 * Both methods hold the same static lock, so a size check, rotation and append in one process do
 * not interleave. Every file error inside the locked sections is swallowed, so logging never
 * throws from there.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace PelvoTroLog
{
    public class LogUtils
    {
        /// <summary>
        /// Shared by ArchiveLogFile and Log, so rotation can't run in the middle of an append from
        /// another thread.
        /// </summary>
        static object _logLock = new object();
        private static string _logDirectory = "c:\\ProgramData\\MiraTec\\";
        private static string _logFilename = "Ex.Application_log.txt";
        private static string _logFilenameArchive = "Ex.Application_log.archive.txt";

        public static string LogDirectory
        {
            get { return _logDirectory; }
            set { _logDirectory = value; }
        }
        public static string LogFilename
        {
            get { return LogUtils._logFilename; }
            set { LogUtils._logFilename = value; }
        }

        public static string LogFilenameArchive
        {
            get { return LogUtils._logFilenameArchive; }
            set { LogUtils._logFilenameArchive = value; }
        }

        public static void ArchiveLogFile()
        {
            // An empty directory setting turns logging off; Log makes the same check and also
            // returns.
            if (string.IsNullOrEmpty(LogDirectory))
            {
                return;
            }
            if (!Directory.Exists(LogDirectory))
            {
                Directory.CreateDirectory(LogDirectory);
            }
            string sLogFilePath = System.IO.Path.Combine(LogDirectory, LogFilename);

            lock (_logLock)
            {
                try
                {
                    // FileMode.Open throws when the log doesn't exist yet, and the catch below
                    // turns that into a no-op.
                    System.IO.FileStream oFileStr = File.Open(sLogFilePath, System.IO.FileMode.Open);                    
                    long oFileLength = oFileStr.Length;
                    oFileStr.Close();
                    // The limit is strict: 1,000,001 bytes rotates, but exactly 1,000,000 does
                    // not.
                    if (oFileLength > 1000000)
                    {
                        string sLogFileArchiveFile = System.IO.Path.Combine(LogDirectory, LogFilenameArchive);
                        // File.Copy without overwrite fails when the target exists, so the old
                        // archive is removed first and only one archive is ever kept.
                        if (File.Exists(sLogFileArchiveFile))
                        {
                            File.Delete(sLogFileArchiveFile);
                        }
                        File.Copy(sLogFilePath, sLogFileArchiveFile);
                        // The next Log call recreates the file through FileMode.Append.
                        File.Delete(sLogFilePath);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        public static void Log(string logString)
        {
            Log("anonymous", logString, LogUtils.LogCategory.NONE); 
        }
        public static void LogException(Exception oException)
        {
            // The exception's Source serves as the extra text here and as the method column in the
            // overload below.
            LogException(oException, LogUtils.LogCategory.DEBUG,oException.Source);
        }
        public static void LogException(Exception oException, LogUtils.LogCategory logCategory)
        {
            LogException(oException, logCategory, oException.Source);
        } 
        public static void LogException(Exception oException, LogUtils.LogCategory logCategory,string extraText)
        {
            string sMessage = null;
            sMessage = string.Format("Exception: {0} : {1} : {2} : {3}", 
                extraText,oException.Message,
                oException.InnerException ,
                oException.StackTrace);
            Log(oException.Source, sMessage, logCategory);
        }
        
        /// <summary>
        /// methodName must not be null, because it is padded before the try block.
        /// </summary>
        public static void Log(string methodName, string logString, LogUtils.LogCategory LogCat)
        {
            string sLogCategory = null;
            ArchiveLogFile();
            if (string.IsNullOrEmpty(LogDirectory))
            {
                return;
            }
            if (!Directory.Exists(LogDirectory))
            {
                Directory.CreateDirectory(LogDirectory);
            }
            string sLogFilePath = System.IO.Path.Combine(LogDirectory, LogFilename);

            // "(NONE) " carries a trailing space so all three labels are seven characters wide. A
            // value outside the enum leaves the label null, which formats as empty.
            switch (LogCat)
            {
                case LogUtils.LogCategory.DEBUG:
                    sLogCategory = "(DEBUG)";
                    break;

                case LogUtils.LogCategory.LOGIN:
                    sLogCategory = "(LOGIN)";
                    break;

                case LogUtils.LogCategory.NONE:
                    sLogCategory = "(NONE) ";
                    break;
            }

            // Two-digit year and 24-hour time, then the method name padded to 40 characters so the
            // messages line up in one column.
            string sLogString = string.Format("{0:MM/dd/yy HH:mm:ss} : {1} : {2} : {3}{4}",
                DateTime.Now,sLogCategory, methodName.PadRight(40), logString, Environment.NewLine);
            lock (_logLock)
            {
                try
                {
                    System.IO.FileStream oFileStr = File.Open(sLogFilePath, System.IO.FileMode.Append);
                    // GetBytes emits no byte-order mark, so appended lines never insert one
                    // mid-file.
                    byte[] oInfo = new UTF8Encoding(true).GetBytes(sLogString);
                    oFileStr.Write(oInfo, 0, oInfo.Length);
                    oFileStr.Close();
                }
                catch (Exception)
                {
                }
            }
        }
        
        public enum LogCategory
        {
            NONE = 0,

            LOGIN = 1,

            DEBUG = 2  
        }
    }
}
