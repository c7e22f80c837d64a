/*
 * Represents one watch, identified only by m_lWatchItemId, and acts on its rows through the
 * DBCore, Util and registry helpers inherited from ObjectBase. Instance methods build SQL with the
 * id in the WHERE clause and return what DBCore.ExecuteQuery reports, or read values back through
 * a SqlDataReader. Static helpers convert between the enums and their display text. The file-name
 * methods chain several steps: GetDataPath appends the id to the base data path, GetDisplayName
 * queries the database, and Util.GetSafeFilename turns that name into a file name. Because of
 * this, every file-name call also runs a database query.
 */
using PelvoTro;
using System;

namespace MelneTro.WebWatchBotObjects
{
    public class WatchItem : ObjectBase
    {

        /// <summary>
        /// Starts at 0 until the constructor or the WatchItemId setter assigns it; every instance
        /// query uses this value, so an unset id targets rows with Id 0.
        /// </summary>
        private long m_lWatchItemId = 0;

        /// <summary>
        /// Values are ALL=0, ACTIVE=1, SUSPENDED=2, DOWN=3, UP=4; GetWatchStatusByName never
        /// returns ALL.
        /// </summary>
        public enum WATCH_STATUS
        {
            ALL = 0,
            ACTIVE,
            SUSPENDED,
            DOWN,
            UP
        }

        /// <summary>
        /// Members take implicit consecutive values, and those numbers are written to and compared
        /// against the WatchType column (WatchList filters on INVISIBLE as 24). Inserting a member
        /// anywhere but before LAST shifts every later value and the trailing comments.
        /// </summary>
        public enum WATCH_TYPES
        {
            PING = 0,                                                                //  0
            HTTP,                                                                    //  1
            HTTPS,                                                                   //  2
            SMTP,                                                                    //  3
            POP3,                                                                    //  4               
            FTP,                                                                     //  5             
            PORT,                                                                    //  6              
            DNS,                                                                     //  7              
            DATABASE,                                                                //  8              
            FILE,                                                                    //  9               
            DRIVE,                                                                   //  10             
            PERFORMANCE,                                                             //  11             
            SNMP,                                                                    //  12             
            PROCESS,                                                                 //  13             
            SERVICE,                                                                 //  14              
            EVENTLOG,                                                                //  15              
            CUSTOM,                                                                  //  16              
            TRACEROUTE,                                                              //  17              
            SFTP,                                                                    //  18              
            MAILRT,                                                                  //  19              
            SMTPS,                                                                   //  20              
            IMAP,                                                                    //  21              
            IMAPS,                                                                   //  22              
            REGISTRY,                                                                //  23              
            INVISIBLE,                                                               //  24              
            TRANSACTION,                                                             //  25              
            LAST,                                                                    //  26
        }

        public enum ALARM_TYPES
        {
            TRIGGER = 0,
            RESET
        }

        public enum SNMP_TYPES
        {
            SNMP_INT = 0,
            SNMP_DEC,
            SNMP_TEXT
        }

        public enum REPORT_TYPES
        {
            REPORT_GRAPH_HOURLY = 0,
            REPORT_GRAPH_DAILY,
            REPORT_GRAPH_DAYOFWEEK
        }

        /// <summary>
        /// Numbering starts at 1, so SECOND=1, MINUTE=2, HOUR=3; GetIntervalText returns null for
        /// any other unit, including 0.
        /// </summary>
        public enum INTERVAL
        {
            SECOND = 1,
            MINUTE,
            HOUR
        }

        /// <summary>
        /// The integer value of a state, 0 for SLEEPING up to 13 for IMMEDIATE, is what SetRunState
        /// stores in WatchItemStats.IsRunning and what GetRunState reads back.
        /// </summary>
        public enum RUN_STATES
        {
            SLEEPING = 0,
            RUNNING,
            FAILED,
            SUCCEEDED,
            SENDING_EMAIL_ALERT,
            EMAIL_ALERT_FAILED,
            EMAIL_ALERT_FAILED10X,
            NEW_HISTORY_ITEM,
            QUIT,
            START,
            MAINTENANCE,
            UPDATE_OUTPUT_PANE,
            UPDATE_WATCH_ITEM,
            IMMEDIATE,
        };

        public enum REPORT_STATUS
        {
            COMPLETED = 0,
            RUNNING,
            CANCELLED,
            NONE
        };

        /// <summary>
        /// The version string goes to ObjectBase along with DBCore and Util; the id is only stored
        /// here and is never checked against the database.
        /// </summary>
        public WatchItem(DBCore oDBCore, Util oUtil, long lWatchItemId, String sVersion) :
            base(oDBCore, oUtil, sVersion)
        {
            this.m_lWatchItemId = lWatchItemId;
        }

        public static String ALL_WATCH_ITEMS = "All Watch Items";

        /// <summary>
        /// Upper limit on the length of the paths built by GetOutputFilename and GetLogFilename.
        /// </summary>
        private int MAX_PATH = 260;

        /// <summary>
        /// Resets the alarm, initialize item to default state
        /// </summary>
        /// <returns>True if reset alarm on Watch Item, false otherwise</returns>
        public bool ResetAlarm()
        {
            // Both consecutive counters go back to zero, so the next run counts successes or
            // failures from scratch; the two alarm status columns are set to the fixed codes 1 and
            // 2. Only the WatchItemStats row for this id is touched.
            String sSQLAlarmStatus = String.Format(@"UPDATE WatchItemStats SET AlarmStatusCurrent=1 , ConsecutiveSuccess=0 , ConsecutiveFailure=0 , AlarmStatus=2 WHERE WatchItemId = {0} ",
                m_lWatchItemId);

            return m_oDBCore.ExecuteQuery(sSQLAlarmStatus);
        }

        
        /// <summary>
        /// Append a number to the end of a watch display name if that name already exists
        /// </summary>
        /// <param name="sDisplayName">Desired watch display name</param>
        /// <param name="lWatchItemId">The Watch Item Id of the watch</param>
        /// <returns>The display name that can be used. Either the one provided, or the one provided with an appended number</returns>
        public String FixDisplayName(String sDisplayName, long lWatchItemId)
        {
            // Stays false when the first candidate is free, so the caller's name is returned
            // unchanged.
            bool isRename = false;
            String sDisplayNameToTest = sDisplayName;
            int i = 1;

            System.Data.SqlClient.SqlDataReader results;
            while (true)
            {
                // Single quotes are doubled so the name fits inside the SQL literal, and "Id !=
                // {1}" leaves out the watch being named, so keeping a watch's current name is not
                // seen as a clash. A null name is formatted as an empty string.
                var sSQL = string.Format(@"SELECT DisplayName FROM WatchItem WHERE DisplayName = '{0}' AND Id != {1} "
                    , sDisplayNameToTest == null ? null : sDisplayNameToTest.Replace("'", "''"), lWatchItemId);
                results = m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
                // A null reader is treated the same as no match and ends the loop.
                if (results != null && results.HasRows)
                {
                    results.Close();
                    // The counter is added to the caller's original name, not to the previous
                    // candidate. For example, if "Web" and "Web(1)" belong to other watches, the
                    // tries are "Web", "Web(1)" and "Web(2)", and "Web(2)" is returned.
                    sDisplayNameToTest = string.Format("{0}({1})", sDisplayName, i++);
                    isRename = true;
                }
                else
                    break;
            }

            // Closes the reader left by the final query; readers from earlier passes were closed
            // inside the loop before the next query.
            if (results != null)
                results.Close();

            if (isRename)
                sDisplayName = sDisplayNameToTest;

            return sDisplayName;
        }

        /// <summary>
        /// Get the interval text for a given interval
        /// </summary>
        /// <param name="nInterval">The given interval. Provided by accessing watch item's interval property</param>
        /// <param name="nIntervalUOM">The given interval unit of measure. Provided by accessing watch item's UOM property</param>
        static public String GetIntervalText(int nInterval, int nIntervalUOM)
        {
            String sIntervalText = null;

            // Examples: (1, 1) gives "1 second", (5, 2) gives "5 minutes", (0, 3) gives "0 hour",
            // because only values above 1 get the plural "s".
            switch (nIntervalUOM)
            {
                case ((int)INTERVAL.SECOND):
                    sIntervalText = String.Format("{0} second{1}", nInterval, nInterval > 1 ? "s" : "");
                    break;

                case ((int)INTERVAL.MINUTE):
                    sIntervalText = String.Format("{0} minute{1}", nInterval, nInterval > 1 ? "s" : "");
                    break;

                case ((int)INTERVAL.HOUR):
                    sIntervalText = String.Format("{0} hour{1}", nInterval, nInterval > 1 ? "s" : "");
                    break;

                default:
                    break;
            }

            return sIntervalText;
        }

        /// <summary>
        /// Returns the current run state of a watch item in text form
        /// </summary>
        /// <param name="nRunState">The run state value</param>
        /// <returns>Text describing the run state</returns>
        static public String GetRunState(int nRunState)
        {
            // Only seven states have their own text. SLEEPING, NEW_HISTORY_ITEM, QUIT, START,
            // UPDATE_OUTPUT_PANE, UPDATE_WATCH_ITEM, IMMEDIATE and any out-of-range integer all
            // come back as "Sleeping".
            switch (nRunState)
            {
                case ((int)RUN_STATES.SUCCEEDED):
                    return "Success";

                case ((int)RUN_STATES.FAILED):
                    return "Failed";

                case ((int)RUN_STATES.RUNNING):
                    return "Running";

                case ((int)RUN_STATES.SENDING_EMAIL_ALERT):
                    return "Sending Email Alert";

                case ((int)RUN_STATES.EMAIL_ALERT_FAILED):
                    return "Failed to Send Email Alert";

                case ((int)RUN_STATES.EMAIL_ALERT_FAILED10X):
                    return "Failed 10 Times to Send Email Alert";

                case ((int)RUN_STATES.MAINTENANCE):
                    return "Maintenance";

                default:
                    return "Sleeping";
            }
        }

        /// <summary>
        /// Sets watch item to active for polling
        /// </summary>
        /// <param name="bActive">TRUE to activate, FALSE to suspend</param>
        /// <returns>TRUE if toggled active state, FALSE otherwise</returns>
        public bool SetWatchActive(bool bActive)
        {
            // true is written as 1 and false as 0; the row is found by this instance's id.
            String sSQLSetActive = String.Format(@"UPDATE WatchItem SET WatchActive={0} WHERE Id = {1} ", !bActive ? "0" : "1", m_lWatchItemId);
            return m_oDBCore.ExecuteQuery(sSQLSetActive);
        }

        /// <summary>
        /// Sets the run state of the watch item
        /// </summary>
        /// <param name="nRunState">The new run state</param>
        /// <returns>TRUE if toggled run state, FALSE otherwise</returns>
        public bool SetRunState(RUN_STATES nRunState)
        {
            // The enum's integer goes straight into IsRunning; for example, RUN_STATES.FAILED
            // stores 2.
            String sSQLSetRun = String.Format(@"UPDATE WatchItemStats SET IsRunning={0} WHERE WatchItemId = {1} ", ((int)nRunState), m_lWatchItemId);
            return m_oDBCore.ExecuteQuery(sSQLSetRun);
        }

        /// <summary>
        /// Changing this points every later instance query and file path at another watch.
        /// </summary>
        public long WatchItemId
        {
            get
            {
                return m_lWatchItemId;
            }
            set
            {
                m_lWatchItemId = value;
            }
        }

        /// <summary>
        /// Gets the Watch Type value based on the given name
        /// </summary>
        /// <param name="sName">The output text or name of the watch</param>
        static public WATCH_TYPES GetWatchTypeByName(String sName)
        {
            // The start value -1 is not a defined member; the default case also returns it, so
            // callers detect unknown text by comparing with (WATCH_TYPES)(-1).
            WATCH_TYPES nWatchType = (WATCH_TYPES)(-1);

            // Matching ignores case because the input is upper-cased first, but the text must
            // equal a full label such as "SMTP (Outgoing Mail Server)". A null name throws
            // NullReferenceException here.
            switch (sName.ToUpper())
            {
                case @"PING":
                    nWatchType = WATCH_TYPES.PING;
                    break;

                case @"HTTP":
                    nWatchType = WATCH_TYPES.HTTP;
                    break;

                case @"HTTPS":
                    nWatchType = WATCH_TYPES.HTTPS;
                    break;

                case @"SMTP (OUTGOING MAIL SERVER)":
                    nWatchType = WATCH_TYPES.SMTP;
                    break;

                case @"POP3 (INCOMING MAIL SERVER)":
                    nWatchType = WATCH_TYPES.POP3;
                    break;

                case @"FTP (FILE TRANSFER PROTOCOL)":
                    nWatchType = WATCH_TYPES.FTP;
                    break;

                case @"PORT":
                    nWatchType = WATCH_TYPES.PORT;
                    break;

                case @"DNS (DOMAIN NAME SERVICE)":
                    nWatchType = WATCH_TYPES.DNS;
                    break;

                // Both the singular and the plural spelling map to TRANSACTION, just as the paired
                // labels below accept two spellings each for MAILRT and SMTPS.
                case @"TRANSACTIONS":
                case @"TRANSACTION":
                    nWatchType = WATCH_TYPES.TRANSACTION;
                    break;

                case @"LAST":
                    nWatchType = WATCH_TYPES.LAST;
                    break;

                case @"INVISIBLE":
                    nWatchType = WATCH_TYPES.INVISIBLE;
                    break;

                case @"DATABASE":
                    nWatchType = WATCH_TYPES.DATABASE;
                    break;

                case @"FILE":
                    nWatchType = WATCH_TYPES.FILE;
                    break;

                case @"DISK USAGE":
                    nWatchType = WATCH_TYPES.DRIVE;
                    break;

                case @"PERFORMANCE COUNTER":
                    nWatchType = WATCH_TYPES.PERFORMANCE;
                    break;

                case @"PROCESS (WINDOWS)":
                    nWatchType = WATCH_TYPES.PROCESS;
                    break;

                case @"SERVICE (WINDOWS)":
                    nWatchType = WATCH_TYPES.SERVICE;
                    break;

                case @"EVENT LOG":
                    nWatchType = WATCH_TYPES.EVENTLOG;
                    break;

                case @"REGISTRY":
                    nWatchType = WATCH_TYPES.REGISTRY;
                    break;

                case @"EMAIL ROUND TRIP":
                case @"MAIL ROUND TRIP":
                    nWatchType = WATCH_TYPES.MAILRT;
                    break;

                case @"SMTPS (SIMPLE MAIL TRANSFER PROTOCOL SECURE)":
                case @"SMTPS":
                    nWatchType = WATCH_TYPES.SMTPS;
                    break;

                case @"IMAP":
                    nWatchType = WATCH_TYPES.IMAP;
                    break;

                case @"IMAPS":
                    nWatchType = WATCH_TYPES.IMAPS;
                    break;

                case @"SNMP (SIMPLE NETWORK MANAGEMENT PROTOCOL)":
                    nWatchType = WATCH_TYPES.SNMP;
                    break;

                case @"CUSTOM":
                    nWatchType = WATCH_TYPES.CUSTOM;
                    break;

                case @"TRACE ROUTE":
                    nWatchType = WATCH_TYPES.TRACEROUTE;
                    break;

                // Any text without a case, such as "SFTP", ends here.
                default:
                    nWatchType = (WATCH_TYPES)(-1);
                    break;
            }

            return nWatchType;
        }

        /// <summary>
        /// Gets the Watch type based on the given number
        /// </summary>
        /// <param name="nWatchType">The watch type</param>
        static public String GetWatchTypeByNumber(WATCH_TYPES nWatchType)
        {
            String sWatchType = null;

            // The labels here match the texts accepted by GetWatchTypeByName for most types.
            // Members without a case, such as EVENTLOG and REGISTRY, and any out-of-range value
            // return "Unknown".
            switch (nWatchType)
            {
                case WATCH_TYPES.PING:
                    sWatchType = "Ping";
                    break;

                case WATCH_TYPES.HTTP:
                    sWatchType = "HTTP";
                    break;

                case WATCH_TYPES.HTTPS:
                    sWatchType = "HTTPS";
                    break;

                case WATCH_TYPES.SMTP:
                    sWatchType = "SMTP (Outgoing Mail Server)";
                    break;

                case WATCH_TYPES.POP3:
                    sWatchType = "POP3 (Incoming Mail Server)";
                    break;

                case WATCH_TYPES.FTP:
                    sWatchType = "FTP (File Transfer Protocol)";
                    break;

                case WatchItem.WATCH_TYPES.PORT:
                    sWatchType = "Port";
                    break;

                case WATCH_TYPES.DNS:
                    sWatchType = "DNS (Domain Name Service)";
                    break;

                case WATCH_TYPES.TRANSACTION:
                    sWatchType = "Transaction";
                    break;

                case WATCH_TYPES.LAST:
                    sWatchType = "LAST";
                    break;

                case WATCH_TYPES.INVISIBLE:
                    sWatchType = "INVISIBLE";
                    break;

                case WATCH_TYPES.DATABASE:
                    sWatchType = "Database";
                    break;

                case WATCH_TYPES.FILE:
                    sWatchType = "File";
                    break;

                case WATCH_TYPES.DRIVE:
                    sWatchType = "Disk Usage";
                    break;

                case WATCH_TYPES.PERFORMANCE:
                    sWatchType = "Performance Counter";
                    break;

                case WATCH_TYPES.PROCESS:
                    sWatchType = "Process (Windows)";
                    break;

                case WATCH_TYPES.SERVICE:
                    sWatchType = "Service (Windows)";
                    break;


                case WATCH_TYPES.MAILRT:
                    sWatchType = "Mail Round Trip";
                    break;

                case WATCH_TYPES.SMTPS:
                    sWatchType = "SMTPS";
                    break;

                case WATCH_TYPES.IMAP:
                    sWatchType = "IMAP";
                    break;

                case WATCH_TYPES.IMAPS:
                    sWatchType = "IMAPS";
                    break;

                case WATCH_TYPES.SNMP:
                    sWatchType = "SNMP (Simple Network Management Protocol)";
                    break;

                case WATCH_TYPES.CUSTOM:
                    sWatchType = "Custom";
                    break;

                case WATCH_TYPES.TRACEROUTE:
                    sWatchType = "Trace Route";
                    break;

                case WATCH_TYPES.SFTP:
                    sWatchType = "SFTP";
                    break;

                default:
                    sWatchType = "Unknown";
                    break;
            }

            return sWatchType;
        }

        /// <summary>
        /// Gets the status type based on the given name
        /// </summary>
        /// <param name="sName">The output text or name of the status</param>
        static public WATCH_STATUS GetWatchStatusByName(String sName)
        {
            WATCH_STATUS nWatchStatus = (WATCH_STATUS)(-1);

            // "ALL" gives -1, not WATCH_STATUS.ALL (0), and so does any text that is not
            // recognised. Callers therefore get the same value for both. A null name throws
            // NullReferenceException.
            switch (sName.ToUpper())
            {
                case @"ALL":
                    nWatchStatus = (WATCH_STATUS)(-1);
                    break;

                case @"ACTIVE":
                    nWatchStatus = WATCH_STATUS.ACTIVE;
                    break;

                case @"SUSPENDED":
                    nWatchStatus = WATCH_STATUS.SUSPENDED;
                    break;

                case @"UP":
                    nWatchStatus = WATCH_STATUS.UP;
                    break;

                case @"DOWN":
                    nWatchStatus = WATCH_STATUS.DOWN;
                    break;

                default:
                    break;
            }

            return nWatchStatus;
        }

        /// <summary>
        /// Marks a watch item for background thread deletion by setting the pending deletion flag
        /// </summary>
        /// <returns>Returns TRUE if the Watch Item is marked for deletion, FALSE otherwise</returns>
        public bool DeleteWatchItem()
        {
            String sSQLDeleteWatchItem = null;

            // Only the pending flag is set; the row stays in place. WatchList.DBLoad leaves out
            // rows with Pending other than 0, so a marked watch drops out of that list.
            sSQLDeleteWatchItem = String.Format(@"UPDATE WatchItem SET pending=1 WHERE Id = {0}", m_lWatchItemId);

            if (!m_oDBCore.ExecuteQuery(sSQLDeleteWatchItem))
            {
                // The database layer's error text is copied into the inherited LastError before
                // returning false, so a caller can read it after the call fails.
                LastError = m_oDBCore.GetLastError();
                return false;
            }

            return true;
        }

        public String GetDisplayName()
        {
            System.Data.SqlClient.SqlDataReader oSQLDataReader = null;
            String sDisplayName = null;

            String sSQL = String.Format(@"Select DisplayName  FROM WatchItem WHERE Id = {0} ", m_lWatchItemId);

            oSQLDataReader = m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
            // Returns null when the query gives no reader or no rows; otherwise the DisplayName of
            // the first row is returned as text.
            if (oSQLDataReader == null || !oSQLDataReader.HasRows)
                return null;

            if (oSQLDataReader.Read())
            {
                sDisplayName = oSQLDataReader["DisplayName"].ToString();
                oSQLDataReader.Close();
            }

            return sDisplayName;
        }

        /// <summary>
        /// The result is the per-watch data folder, a backslash, the sanitised display name and an
        /// extension chosen by watch type. With bIncludeFullPath false the folder part becomes
        /// null, which formats as empty, so only the file name comes back.
        /// </summary>
        public String GetOutputFilename(uint uWatchType, bool bIncludeFullPath = true)
        {
            String sOutFilename;

            String sDataPath = String.Format(@"{0}\" ,GetDataPath());
            if(!bIncludeFullPath)
                sDataPath = null;                
            
            String sSafeFileName =  m_oUtil.GetSafeFilename(GetDisplayName(), false);

            // Report, writes to .htm
            switch (uWatchType)
            {
                case (UInt32)WATCH_TYPES.HTTP:
                case (UInt32)WATCH_TYPES.HTTPS:
                case (UInt32)WATCH_TYPES.TRANSACTION:
                    sOutFilename = String.Format(@"{0}{1}.html" , sDataPath,sSafeFileName);
                    // Only the name part is shortened, by as many characters as the whole name is
                    // over MAX_PATH. The directory prefix and the extension are kept.
                    if (sOutFilename.Length > MAX_PATH)
                    {
                        // Example: a data path "C:\Data\42\" of 11 characters, a name of 254
                        // characters and ".html" give 270 characters; the name is cut by 10 to
                        // 244, so the result is exactly 260.
                        sOutFilename = String.Format(@"{0}{1}.html", sDataPath, sSafeFileName.Substring(0, sSafeFileName.Length - (sOutFilename.Length - MAX_PATH)));
                    }
                    break;

                // Report, writes to .txt
                case (UInt32)WATCH_TYPES.PING:
                case (UInt32)WATCH_TYPES.SMTP:
                case (UInt32)WATCH_TYPES.POP3:
                case (UInt32)WATCH_TYPES.FTP:
                case (UInt32)WATCH_TYPES.PORT:
                case (UInt32)WATCH_TYPES.DNS:
                case (UInt32)WATCH_TYPES.DATABASE:
                case (UInt32)WATCH_TYPES.FILE:
                case (UInt32)WATCH_TYPES.DRIVE:
                case (UInt32)WATCH_TYPES.PERFORMANCE:
                case (UInt32)WATCH_TYPES.SNMP:
                case (UInt32)WATCH_TYPES.PROCESS:
                case (UInt32)WATCH_TYPES.SERVICE:
                case (UInt32)WATCH_TYPES.EVENTLOG:
                case (UInt32)WATCH_TYPES.CUSTOM:
                case (UInt32)WATCH_TYPES.TRACEROUTE:
                    sOutFilename = String.Format(@"{0}{1}.txt", sDataPath, sSafeFileName);
                    // Trimmed the same way as the .html case, with ".txt" as the kept extension.
                    if (sOutFilename.Length > MAX_PATH)
                    {
                        sOutFilename = String.Format(@"{0}{1}.txt", sDataPath, sSafeFileName.Substring(0, sSafeFileName.Length - (sOutFilename.Length - MAX_PATH)));
                    }
                    break;

                case (UInt32)WATCH_TYPES.SFTP:
                case (UInt32)WATCH_TYPES.MAILRT:
                case (UInt32)WATCH_TYPES.SMTPS:
                case (UInt32)WATCH_TYPES.IMAP:
                case (UInt32)WATCH_TYPES.IMAPS:
                case (UInt32)WATCH_TYPES.REGISTRY:
                case (UInt32)WATCH_TYPES.INVISIBLE:
                case (UInt32)WATCH_TYPES.LAST:
                // These types, and any number with no case, share "NotFound.html" in the data
                // folder; the display name is still queried above but not used.
                default:
                    sOutFilename = String.Format(@"{0}NotFound.html", sDataPath);
                    break;
            }

            return sOutFilename;
        }

        /// <summary>
        /// Calculates the log file name for every watch.  While the log is recorded on the watch
        /// the log file will not be written to until the watch has finished running
        /// </summary>
        /// <returns>String containing log file for this item</returns>
        public String GetLogFilename()
        {
            String sOutFilename;

            String sLOG_TYPE = null;
            // Logging depends on the LOG_TYPE value under the version's registry path plus
            // "General". A failed registry read returns null and no log name is given.
            if (!m_oExRegistry.GetHKLMValueString(String.Format(@"{0}General", RegistryPath), "LOG_TYPE", ref sLOG_TYPE))
                return null;

            // Convert.ToInt32 turns a null string into 0, which also disables logging; non-numeric
            // text throws FormatException.
            int logType = Convert.ToInt32(sLOG_TYPE);
            if (logType == 0)
                return null;

            String sDisplayName = null;
            String sSafeFileName = null;

            sDisplayName = GetDisplayName();

            sSafeFileName = m_oUtil.GetSafeFilename(sDisplayName, false);

            // The result has the form "<data folder>\logs\<safe name>_log.txt".
            sOutFilename = String.Format(@"{0}\logs\{1}_log.txt", GetDataPath(), sSafeFileName);

            if (sOutFilename.Length > MAX_PATH)
            {
                // Unlike GetOutputFilename, this keeps the first 259 characters of the whole path,
                // so a long name also loses its "_log.txt" ending.
                sOutFilename = sOutFilename.Substring(0, MAX_PATH - 1);
            }

            return sOutFilename;
        }

        public String GetDataPath()
        {
            // The id is appended with no separator: with a base path of "C:\Data\" and id 42 the
            // result is "C:\Data\42". The base method is called explicitly, and calls to
            // GetDataPath inside WatchItem use this version.
            String strData = String.Format(@"{0}{1}", base.GetDataPath(), m_lWatchItemId);
            return strData;
        }

        public bool DBSelect()
        {
            String sSQL = String.Format(@"
                SELECT [Id]
                      ,[DisplayName]
                      ,[WatchURL]
                      ,[Port]
                      ,[PingResponseMax]
                      ,[WatchType]
                      ,[interval]
                      ,[intervalUOM]
                      ,[WatchActive]
                      ,[Username]
                      ,[Password]
                      ,[DefaultReportName]
                      ,[IsATransaction]
                      ,[TransactionExclusive]
                      ,[TransactionId]
                      ,[TraceRouteOnFailure]
                      ,[FailureResponseMaxActive]
                      ,[FailureSearchActive]
                      ,[AlarmUseAdvancedTrigger]
                      ,[AlarmUseAdvancedReset]
                      ,[Pending]
                      ,[PendingUsername]
                      ,[SearchRegEx]
                      ,[InstanceId]
                      ,[IsAWatchGroup]
                      ,[WatchGroupId]
                      ,[RepeatAlarmAction]
                  FROM [WatchItem]
                ");

            System.Data.SqlClient.SqlDataReader results = m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
            if (results != null && results.Read() && results.HasRows)
            {
            }

            return true;
        }

        /// <summary>
        /// Builds the registry path specific to the application version
        /// </summary>
        /// <param name="version">The version of the application</param>
        /// <returns>The registry path specific to the application version</returns>
        public static string GetRegistryPath(string version)
        {
            // A temporary ObjectBase is used only to turn the version string into its registry
            // path. No database or watch id is involved, so this works without a WatchItem
            // instance.
            ObjectBase objectBase = new ObjectBase();
            objectBase.Version = version;
            return objectBase.RegistryPath;
        }

    }
}
