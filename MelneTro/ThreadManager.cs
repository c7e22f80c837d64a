/*
 * Runs a load test: Main starts 999 worker threads, each repeatedly fetching a fixed local URL
 * over HTTP and then idling about two seconds, and afterwards stops and joins them one by one and
 * prints the elapsed time. ThreadManager and each ThreadWorker build their own Util logger. The
 * manager's logger writes to ExMonitor_log.txt in LogFolder, while each worker keeps an in-memory
 * log that it saves to a per-thread file when it ends. Stopping uses a volatile flag set through
 * RequestStop, which the worker checks between requests and every millisecond of its idle loop.
 * Initialize must run before any logging, since m_oUtil starts null.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Threading;

using nsoftware.IPWorks;


namespace MelneTro
{
    public class ThreadManager
    {
        /// <summary>
        /// Logger used by Main; it stays null until Initialize creates it.
        /// </summary>
        public PelvoTro.Util m_oUtil = null;
        public PelvoTro.DBCore m_oDBCore = null;
        protected Boolean m_bInternalDBConnection = false;

        /// <summary>
        /// Guards Initialize so that repeated calls keep the first Util and log file.
        /// </summary>
        protected Boolean m_bInitialized = false;

        // The logs' folder: c:\temp\ExMonitorConsole\ on Windows, ExMonitorConsole in the temp folder elsewhere.
        public static String LogFolder = Path.DirectorySeparatorChar == '\\' ? @"c:\temp\ExMonitorConsole\" : Path.Combine(Path.GetTempPath(), "ExMonitorConsole/");

        public void Main()
        {
            // Both dictionaries are keyed by the same thread number, so the stop loop can pair
            // each worker object with its Thread.
            Dictionary<int, ThreadWorker> workers = new Dictionary<int, ThreadWorker>();
            Dictionary<int, Thread> threads = new Dictionary<int, Thread>();

            ThreadWorker theWorker = null;
            Thread workerThread = null;

            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

            // Must come before the loop, because m_oUtil is created here and is used right after
            // the first Start.
            Initialize();

            // Start the threads, spinning until each started thread is alive
            watch.Start();

            // iThread runs from 1 to 999, so 999 workers are created, named Thread 1 to Thread
            // 999.
            int iMaxThreads = 1000;
            for (int iThread = 1; iThread < iMaxThreads; iThread++)
            {
                theWorker = new ThreadWorker();
                workerThread = new Thread(new ThreadStart(theWorker.DoWork));

                workerThread.Name = String.Format("Thread {0}", iThread);
                workers.Add(iThread,theWorker);
                threads.Add(iThread, workerThread);
                // This busy-wait holds the main thread until the worker has started (it may have
                // ended already), so each start finishes before the next thread is created.
                workerThread.Start();
                m_oUtil.WriteToLogFile(String.Format("main thread: Starting worker thread {0}", workerThread.Name));
                
                while (workerThread.ThreadState == ThreadState.Unstarted) ;

                // thread delay in milliseconds
                Thread.Sleep(5);
            }
            // Tell the threads to stop rather than calling Thread.Abort,
            // which raises a ThreadAbortException anywhere in the executing code.

            for (int iThread = 1; iThread < iMaxThreads; iThread++)
            {
                // Workers are stopped one at a time: each is signalled and joined before the next
                // is signalled, so later workers keep fetching until their turn. Each Join waits
                // for any Get in progress plus about a millisecond of idle.
                theWorker = workers[iThread];
                theWorker.RequestStop();

                // Wait for the thread to terminate
                workerThread = threads[iThread];
                workerThread.Join();
            }

            watch.Stop();
            m_oUtil.SaveInMemoryLog(LogFolder + "mainthread-log.txt");
            // The elapsed time covers both loops, from the first Start to the last Join.
            Console.WriteLine(String.Format("main thread: Worker thread has terminated. ms: {0}", watch.ElapsedMilliseconds));
        }   // end Main


        /// <summary>
        /// Creates the logger and copies its options from application settings, makes sure
        /// LogFolder exists and opens ExMonitor_log.txt there; later calls do nothing.
        /// </summary>
        public void Initialize()
        {
            if (m_bInitialized == false)
            {
                m_oUtil = new PelvoTro.Util();
                m_oUtil.InMemoryLog = false;
                m_oUtil.LogExceptions = Properties.Settings.Default.LogExceptions;
                m_oUtil.ShowErrorMessages = Properties.Settings.Default.ShowErrorMessages;
                m_oUtil.WriteErrorsToEventLog = Properties.Settings.Default.WriteErrorsToEventLog;
                m_oUtil.GenericErrorMessage = Properties.Settings.Default.GenericErrorMessage;
                // CreateDirectory does nothing when the folder already exists, so reruns do not
                // fail here.
                Directory.CreateDirectory(LogFolder);
                m_oUtil.InitializeLogFile(LogFolder + "ExMonitor_log.txt", true);

                m_bInitialized = true;
            }
        }   // end initialize.

    }   // end class

    /// <summary>
    /// One worker thread's job: Initialize creates its own Util with an in-memory log, DoWork loops
    /// fetching m_sUrl until RequestStop sets _shouldStop, and then the log is written to a file
    /// named after the thread.
    /// </summary>
    class ThreadWorker
    {
        public PelvoTro.Util m_oUtil = null;
        protected Boolean m_bInternalDBConnection = false;
        protected Boolean m_bInitialized = false;
        protected String m_sUrl = @"http://localhost/ex2/";
        /// <summary>
        /// Format pattern whose {0} is filled with the thread name in DoWork, e.g. thread-Thread
        /// 7-log.txt in LogFolder.
        /// </summary>
        protected String m_sLogPathname = ThreadManager.LogFolder + "thread-{0}-log.txt";

        /// <summary>
        /// Volatile so that the worker's loops see the write made by RequestStop on the main thread
        /// instead of a cached value.
        /// </summary>
        private volatile bool _shouldStop;

        // This method will be called when the thread is started.
        public void DoWork()
        {
            int iCounter = 0;
            // Number of 1 ms sleeps between requests, giving at least about two seconds of idle
            // per pass.
            long upperBound = 2000;
            Initialize();

            Thread thread = Thread.CurrentThread;

            if (thread != null)
            {
                m_oUtil.WriteToLogFile(String.Format("worker thread {0}: started...", thread.Name));
            }

            while (!_shouldStop)
            {
                String httpResultString = null;
                // A fresh container and Http component are made for each pass, and disposing the
                // container at the end of the pass releases them.
                System.ComponentModel.IContainer components = new System.ComponentModel.Container();
                nsoftware.IPWorks.Http httpObject = new nsoftware.IPWorks.Http(components);

                httpObject.About = "";
                httpObject.Firewall.Port = 1080;
                httpObject.Firewall.FirewallType = nsoftware.IPWorks.FirewallTypes.fwNone;
                httpObject.FollowRedirects = nsoftware.IPWorks.HttpFollowRedirects.frNever;
                httpObject.FollowRedirects = nsoftware.IPWorks.HttpFollowRedirects.frAlways;
                // An exception thrown by Get (here the licence refusal) is logged and ends the loop.
                try { httpObject.Get(m_sUrl); } catch (Exception e) { m_oUtil.CaptureException(e); components.Dispose(); break; }
                // TransferredData holds the body received by the Get; it is logged in full before
                // the marker line.
                httpResultString = httpObject.TransferredData;     //Gets the data
                m_oUtil.WriteToLogFile(httpResultString);
                m_oUtil.WriteToLogFile("Loading web page");
                // Counts only successful Gets, because a failed Get leaves the loop before this
                // increment.
                iCounter++;
                components.Dispose();

                // Simulate work...
                for (long iDelayCounter = 0; iDelayCounter < upperBound; iDelayCounter++)
                {
                    // Checked every millisecond, so a stop request ends the idle wait promptly
                    // instead of after the full two seconds.
                    if (_shouldStop)
                    {
                        break;
                    }
                    // Pause in thousandths of one second
                    Thread.Sleep(1);
                }
            }   // while shouldNotStop


            // Reached after a stop request or a failed Get; Count reports how many pages were
            // loaded.
            m_oUtil.WriteToLogFile(String.Format("worker thread {0}: terminated...Count={1}",thread.Name, iCounter));
            m_oUtil.SaveInMemoryLog(String.Format(m_sLogPathname, thread.Name));

        }   // dowork


        public void DoWorkIPWorks()
        {
        }

        /// <summary>
        /// Only sets the flag; the caller must Join to wait for DoWork to finish.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
        }
        /// <summary>
        /// Each worker gets its own Util with in-memory logging turned on and started. The settings
        /// are copied from application settings as in ThreadManager, and the log is saved at the
        /// end of DoWork.
        /// </summary>
        public void Initialize()
        {
            if (m_bInitialized == false)
            {
                m_oUtil = new PelvoTro.Util();
                m_oUtil.InMemoryLog = true;
                m_oUtil.LogExceptions = Properties.Settings.Default.LogExceptions;
                m_oUtil.ShowErrorMessages = Properties.Settings.Default.ShowErrorMessages;
                m_oUtil.WriteErrorsToEventLog = Properties.Settings.Default.WriteErrorsToEventLog;
                m_oUtil.GenericErrorMessage = Properties.Settings.Default.GenericErrorMessage;
                m_oUtil.InitalizeInMemoryLog();

                m_bInitialized = true;
            }
        }   // end initialize.
    }
}   // end namespace
