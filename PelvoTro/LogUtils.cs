using System;
using System.Linq;
using System.Text;
using System.IO;

namespace PelvoTro
{
    /// <summary>
    /// All members are static, and every file write and archive step is serialised on g_LogLockCS.
    /// </summary>
    internal sealed class LogUtils
    {
        /// <summary>
        /// Public so that other code can hold the same lock that ArchiveLogFile and Log take.
        /// </summary>
        public static object g_LogLockCS = new object();

        private static string _logDirectory = "c:\\Program Data\\MiraTec\\";
        private static string _logFilename  = "ExWebApp.WebViewer_log.txt";
        private static string _logFilenameArchive = "ExWebApp.WebViewer_log_archive.txt";        

        public enum LogCategory
        {
            NONE = 0,
            LOGIN,
            DEBUG
        }

        /// <summary>
        /// Archive the log file if it is getting too big
        /// </summary>
        public static void ArchiveLogFile()
        {
            string logDirectory = _logDirectory;

            if (String.IsNullOrEmpty(logDirectory))
            {
                // We do not have a valid directory. Double-click may be active. Quit.
                return;
            }

            // This runs outside any try block, so a failure to create the directory reaches the
            // caller of Log.
            if (!Directory.Exists(logDirectory))
            {
                Directory.CreateDirectory(logDirectory);
            }

            string logFilePath = Path.Combine(logDirectory, _logFilename);

            lock (g_LogLockCS)
            {
                try
                {
                    // Throws when the file does not exist yet, and the catch below then skips
                    // archiving.
                    FileStream fsOriginal = File.Open(logFilePath, FileMode.Open);
                    long fileLen = fsOriginal.Length;
                    fsOriginal.Close();

                    // The threshold is 1,000,000 bytes, not 1,048,576. Only one archive is kept,
                    // and each rotation overwrites the previous one.
                    if (fileLen > 1000000) // if greater than 1MB then archive the file
                    {
                        string logArchiveFilePath = Path.Combine(logDirectory, _logFilenameArchive);

                        if (File.Exists(logArchiveFilePath))
                            File.Delete(logArchiveFilePath);

                        // Copy and delete happen under the lock, so no entry can be appended in
                        // between. The next Log call recreates the file through FileMode.Append.
                        File.Copy(logFilePath, logArchiveFilePath);
                        File.Delete(logFilePath);
                    }
                }
                catch (Exception oe)
                {
                    // do nothing
                }
            }
        }

        /// <summary>
        /// Basic log routine.
        /// </summary>
        /// <param name="logString">Simple text string. We are always UTF 8 encoding.</param>
        public static void Log(string logString)
        {
            Log("anonymous", logString, LogCategory.NONE);
        }

        public static void LogException(Exception oException)
        {
            LogException(oException, LogCategory.DEBUG, oException.Source);
        }

        public static void LogException(Exception oException, LogCategory logCategory)
        {
            LogException(oException, logCategory, oException.Source);
        }

        public static void LogException(Exception oException, LogCategory logCategory, string extraText)
        {
            string logString = null;

            // A null InnerException formats as an empty field.
            logString = String.Format("Exception: {0} : {1} : {2} : {3}", 
                extraText, oException.Message, oException.InnerException, oException.StackTrace);

            Log(oException.Source, logString, logCategory);
        }

        /// <summary>
        /// Advanced log routine.
        /// </summary>
        /// <param name="methodName">Pass the method name to keep track of what is happening</param>
        /// <param name="logString">Simple text string. We are always UTF 8 encoding.</param>
        /// <param name="LogCat">Which log section does this entry belong</param>
        public static void Log(string methodName, string logString, LogCategory LogCat)
        {
            string catString = null;

            // Rotation runs before the write, so once the file is over the threshold, this entry
            // goes into a fresh file.
            ArchiveLogFile();

            // Do not log if the log directory is null
            if (String.IsNullOrEmpty(_logDirectory))
            {
                // We do not have a valid directory. Double-click may be active. Quit.
                return;
            }

            if (!Directory.Exists(_logDirectory)) 
            {
                Directory.CreateDirectory(_logDirectory);
            }

            string logFilePath = Path.Combine(_logDirectory, _logFilename);

            switch (LogCat)
            {
                case LogCategory.DEBUG:
                    catString = "(DEBUG)";
                    break;
                case LogCategory.LOGIN:
                    catString = "(LOGIN)";
                    break;
                case LogCategory.NONE:
                    // The trailing space pads "(NONE)" to the same seven characters as "(DEBUG)"
                    // and "(LOGIN)".
                    catString = "(NONE) ";
                    break;
                default:
                    break;
            }

            // methodName must not be null because PadRight is called on it. Padding to 40 keeps
            // the message column aligned.
            string newLogMessage = String.Format("{0:MM/dd/yy HH:mm:ss} : {1} : {2} : {3}{4}", 
                                                    DateTime.Now,
                                                    catString,
                                                    methodName.PadRight(40),
                                                    logString,
                                                    Environment.NewLine);

            // We lock this since many threads may be writing to the file
            lock (g_LogLockCS)
            {
                try
                {
                    FileStream myFileStream = File.Open(logFilePath, FileMode.Append);
                    // The BOM flag affects only GetPreamble. GetBytes emits no BOM, so appended
                    // entries are plain UTF-8.
                    byte[] encMsg = new UTF8Encoding(true).GetBytes(newLogMessage);
                    myFileStream.Write(encMsg, 0, encMsg.Length);
                    myFileStream.Close();
                }
                catch (Exception oe)
                {
                    // do nothing
                }
            }
        }

        // Check the results of AEWS CLR code which may include a AEWS error.
        // If found pass it on to the Log routine.
        // Return false to the caller so they know not to continue processing. 
        public static bool HandleAewsReturn(string incomingString)
        { 
            // If the incoming string is valid check it for a AewsError. 
            if(String.IsNullOrEmpty(incomingString))
            {
                // Null or empty means no service error, and true tells the caller to continue.
                return true;
            }
            // Does the incoming string have adequate length to avoid null pointer errors?
            String searchPhrase = "AdeptServiceErrorMessage";
            if (incomingString.Length < searchPhrase.Length)
            {
                //Not enough string you can continue!
                return true;
            }
            else
            {
                String slice = incomingString.Substring(0, searchPhrase.Length);
                // Matches case-insensitively, and only at the start of the string. The phrase
                // appearing later is not treated as an error.
                if (String.Compare(slice, searchPhrase, true) == 0)
                {
                    // GetCurrentMethod names this method, so the entry is logged under
                    // "HandleAewsReturn".
                    Log(System.Reflection.MethodBase.GetCurrentMethod().Name, incomingString, LogUtils.LogCategory.NONE);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Check the incoming variable for TRUE
        /// </summary>
        public static bool IsTrue(string incomingString)
        {
            // Case-insensitive: "t", "Y" and "1" are true. Anything else, including null, "true"
            // and "yes", is false.
            if (String.Compare(incomingString, "T", true) == 0 ||
                String.Compare(incomingString, "Y", true) == 0 ||
                String.Compare(incomingString, "1", true) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Create the version string from integers
        /// </summary>
        public static string MakeVersionString(int MajRev, int MinRev)
        {
            // (2, 5) gives "2.5", and (2, 10) gives "2.10", with no zero padding.
            String sVer = MajRev.ToString() + "." + MinRev.ToString(); 
            return (sVer);
        }
        
        /// <summary>
        /// Create the version string from a pair of strings
        /// </summary>
        public static string MakeVersionString(String sMajRev, String sMinRev)
        {
            String sVer = sMajRev + "." + sMinRev;
            return(sVer);
        }
    }
}
