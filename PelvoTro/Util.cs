/*
 * Keeps per-instance error and logging state. CaptureError stores each error in an ErrorCollection
 * and LastError and writes it, time-stamped, to a log file or an in-memory list. CaptureException
 * adds hints, optional exception details and an event-log entry on top of that. Callers set
 * InMemoryLog and call InitalizeInMemoryLog, or call InitializeLogFile, before writing, and
 * CloseLogFile logs the time elapsed since construction and closes the file. GetLogFileString
 * reads the log back as plain text or HTML, and static helpers compute date ranges and day names
 * and run a system program.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Specialized;

using System.Diagnostics;

namespace PelvoTro
{
  public class Util
  {
    #region Constants
    public enum TIME_FRAME : int {	IDX_ALL_TIME=0,
                    IDX_TODAY=1,
                    IDX_YESTERDAY=2,
                    IDX_LAST_7_DAYS=3,
                    IDX_LAST_30_DAYS=4,
                    IDX_LAST_WEEK=5,
                    IDX_LAST_MONTH=6,
                    IDX_MONTH_TO_DATE=7,
                    IDX_YEAR_TO_DATE=8
                  };
    #endregion

    private FileStream m_oFileStream;
	private StreamWriter m_oStreamWriter;
	private ErrorCollection m_oErrorCollection;
	/// <summary>
	/// CloseLogFile measures total operation time from this construction time.
	/// </summary>
	private DateTime m_oStartTime=DateTime.Now; 
	private bool m_bInMemoryLog=false;
	private StringCollection m_oMemoryLog=null;
	private bool m_bInMemoryLogInitialized=false;
	private bool m_bShowErrorMessages=false;
	private bool m_bWriteErrorsToEventLog=false;
  private string m_sGenericErrorMessage=null;
	private bool m_bLogExceptions=false;
	private string m_sLogFilename=null;
  private string m_sLastError=null;
  /// <summary>
  /// GetSafeFilename cuts names longer than this.
  /// </summary>
  private int MAX_PATH = 260;

	public Util()
	{
		m_oErrorCollection=new ErrorCollection();
	}
		
	public bool InMemoryLogInitialized{get{return m_bInMemoryLogInitialized;}set{m_bInMemoryLogInitialized=value;}}
	public bool InMemoryLog{get{return m_bInMemoryLog;}set{m_bInMemoryLog=value;}}
	public bool ShowErrorMessages{get{return m_bShowErrorMessages;}set{m_bShowErrorMessages=value;}}
  public bool WriteErrorsToEventLog{get{return m_bWriteErrorsToEventLog;}set{m_bWriteErrorsToEventLog=value;}}
  public string GenericErrorMessage{get{return m_sGenericErrorMessage;}set{m_sGenericErrorMessage=value;}}
	public bool LogExceptions{get{return m_bLogExceptions;}set{m_bLogExceptions=value;}}
	public ErrorCollection ErrorCollectionStrings{get{return m_oErrorCollection;}}
  public string LastError{get{return m_sLastError;}}

	/// <summary>
	/// Replaces each listed character, and spaces when asked, with '_'. Names longer than MAX_PATH
	/// are cut to 259 characters, and null or empty input is returned unchanged. Example:
	/// "a/b:c?.txt" becomes "a_b_c_.txt".
	/// </summary>
	public string GetSafeFilename(string sFilename, bool bChangeSpaces)
	{
		if(sFilename==null || sFilename=="")
			return sFilename;
		
		sFilename=sFilename.Replace(@"'",@"_");
		sFilename=sFilename.Replace(@"*",@"_");
		sFilename=sFilename.Replace(@"\",@"_");
		sFilename=sFilename.Replace(@"""",@"_");
		sFilename=sFilename.Replace(@"/",@"_");
		sFilename=sFilename.Replace(@"?",@"_");
		sFilename=sFilename.Replace(@"<",@"_");
		sFilename=sFilename.Replace(@">",@"_");
		sFilename=sFilename.Replace(@"|",@"_");
		sFilename=sFilename.Replace(@":",@"_");
		sFilename=sFilename.Replace(@"&",@"_");
		sFilename=sFilename.Replace(@"%",@"_");
		if(bChangeSpaces)
			sFilename=sFilename.Replace(@" ",@"_");

		if(sFilename.Length>MAX_PATH)
		{
			sFilename=sFilename.Substring(0,MAX_PATH-1);
		}

		return sFilename;
	}

	/// <summary>
	/// On failure, records the error and returns false instead of throwing.
	/// </summary>
	public bool SaveInMemoryLog(string sLogFilename)
	{
		try
		{
			FileUtil.StringToFile(sLogFilename, GetLogFileString(false));
		}
		catch(Exception oException)
		{
			CaptureError("(01021) Could not Save in memory log");
			CaptureException(oException);
			return false;
		}
		return true;
	}

  /// <summary>
  /// Returns the full log only when ShowErrorMessages is set: either the log file contents or each
  /// in-memory line followed by CRLF. Otherwise it returns GenericErrorMessage if any error was
  /// captured, and null if none was. HTML encoding escapes angle brackets before turning CRLF into
  /// &lt;br&gt;, so the added tags stay unescaped.
  /// </summary>
  public string GetLogFileString(bool htmlEncode)
  {
    string sLogFileString=null;

    if (m_bShowErrorMessages)
    {
      if(!InMemoryLog)
      {
        try
		{
			sLogFileString += FileUtil.FileToString(m_sLogFilename);
        }
		catch(Exception oException)
        {
          CaptureError("(01022) Could not load log file to string");
          CaptureException(oException);
          return null;
        }
      }
      else
      {
        foreach(string oLine in m_oMemoryLog)
        {
          sLogFileString=sLogFileString+oLine+"\r\n";
        }
      }
    }
    else if (m_oErrorCollection.Count > 0)
    {
	  sLogFileString += m_sGenericErrorMessage;
    }
		
    if (htmlEncode && sLogFileString != null)
    {
      sLogFileString=sLogFileString.Replace("<", "&lt;");
      sLogFileString=sLogFileString.Replace(">", "&gt;");
      sLogFileString=sLogFileString.Replace("\r\n", "<br>");
    }
	
    return sLogFileString;
  }

	public void InitalizeInMemoryLog()
	{
		// The list is created only when InMemoryLog is already true. WriteToLogFile adds to it
		// whenever InMemoryLog is set, so this call must come first.
		if(InMemoryLog)
		{
			m_oMemoryLog=new StringCollection();
			m_bInMemoryLogInitialized=true;
		}
	}

	public void InitializeLogFile(string sLogFilename, bool bAppend)
	{
		// sLogFilename must not be null, since Trim runs first. Any open writer and stream are
		// closed before the new file opens, so only one log file is held at a time.
		m_sLogFilename=sLogFilename.Trim();
		
		if (m_sLogFilename!=null && m_sLogFilename!="")
		{
			if (m_oStreamWriter != null) 
			{
				m_oStreamWriter.Close();
				m_oStreamWriter=null;
			}
			if (m_oFileStream != null) 
			{
				m_oFileStream.Close();
				m_oFileStream=null;
			}
			FileUtil.CreateFileStream(m_sLogFilename, bAppend, true, out m_oFileStream, out m_oStreamWriter);
		}
	}

	public void WriteToLogFile(string sBuffer)
	{				
		// Nothing is written unless a log file is open or InMemoryLog is set, and the in-memory
		// list takes priority. Each entry is prefixed as [month/day/year hh:mm:ss:fff].
		if((m_sLogFilename!=null && m_oStreamWriter!=null) || InMemoryLog)
		{
			DateTime oNow=DateTime.Now;

			sBuffer=string.Format("[{2}/{1}/{3} {4:d2}:{5:d2}:{6:d2}:{7}]{0}", sBuffer, 
				oNow.Day.ToString(), oNow.Month.ToString(), oNow.Year.ToString(),
				oNow.Hour.ToString("d2"), oNow.Minute.ToString("d2"), oNow.Second.ToString("d2"), oNow.Millisecond.ToString("d3"));
			if(InMemoryLog)
				m_oMemoryLog.Add(sBuffer);
			else
				m_oStreamWriter.WriteLine(sBuffer);
		}
	}

  public void WriteToEventLog(string sBuffer)
  {	
    // Writes an Error entry to the Application event log under a fixed source name.
    if(m_bWriteErrorsToEventLog)
    {
      EventLog AppLog = new EventLog();
      AppLog.Source="WebWatchBot Online";
      AppLog.Log="Application";
      AppLog.WriteEntry(sBuffer, EventLogEntryType.Error);
    }
  }

	public void CloseLogFile()
	{
		TimeSpan oTimeSpan= DateTime.Now.Subtract(m_oStartTime);
		// The elapsed-time line is written before the writer closes, so it lands in the log.
		WriteToLogFile(string.Format("Total Operation Time: {0}", FormatTimeSpan(oTimeSpan)));
		if (m_sLogFilename != null) 
		{
			if (m_oStreamWriter != null) 
			{
				m_oStreamWriter.Close();
				m_oStreamWriter=null;
			}
			if (m_oFileStream != null) 
			{
				m_oFileStream.Close();
				m_oFileStream=null;
			}
		}
    
	}

	/// <summary>
	/// Starts from the largest nonzero unit among hours, minutes, seconds and milliseconds, so 1
	/// minute 5.2 seconds gives "1min 5sec, 200ms". Days are ignored, and a span under 1 ms gives
	/// an empty string.
	/// </summary>
	public string FormatTimeSpan(TimeSpan oSpan)
	{
	    if(oSpan.Hours>0)
		{
		    return string.Format("{0}hour {1}min {2}sec, {3}ms", oSpan.Hours, oSpan.Minutes, oSpan.Seconds, oSpan.Milliseconds);
		}
	    else if(oSpan.Minutes>0)
		{
		    return string.Format("{0}min {1}sec, {2}ms", oSpan.Minutes, oSpan.Seconds, oSpan.Milliseconds);
		}
	    else if(oSpan.Seconds>0)
		{
		    return string.Format("{0}sec, {1}ms", oSpan.Seconds, oSpan.Milliseconds);
		}
	    else if(oSpan.Milliseconds>0)
		{
		    return string.Format("{0}ms",  oSpan.Milliseconds);
		}

	    return "";
	}

  /// <summary>
  /// Adds hint lines for two recognized database error messages, plus the exception fields when
  /// LogExceptions is set. It then sends the whole log text to the event log and ignores any
  /// failure there.
  /// </summary>
  public void CaptureException(Exception oException)
  {
	  if(oException.Message.IndexOf("The Microsoft Jet database engine cannot open the file")>-1)
	  {
		  CaptureError("(01023) Possible Solution: Ensure the ASPNET user has read/write/modify permission for the directory and most importantly the database file.");
	  }

	  if(oException.Message.IndexOf("exclusively locked by user")>-1)
	  {
		  CaptureError("(01025) Possible Solution: Ensure the database is not open exclusively by one user.  Try restarting WebWatchBot or reboot the server running WebWatchBot.");
	  }

	  if(LogExceptions==true)
	  {
		  CaptureError("Exception Details:");
		  CaptureError("--------------------------------");
		  CaptureError("Site: " + oException.TargetSite);
		  CaptureError("Source: " + oException.Source);
		  CaptureError("Message: " + oException.Message);
		  CaptureError("Stack Trace: " + oException.StackTrace);
		  CaptureError("Inner Exception: " + oException.InnerException);
		  CaptureError("--------------------------------");
	  }		
      try
      {
        WriteToEventLog(GetLogFileString(false));      
      }
      catch(Exception)
      {
      }	
  }

  /// <summary>
  /// Records the error in LastError and the collection before writing it. If the log write fails,
  /// the failure text is also collected and a new exception reaches the caller.
  /// </summary>
  public void CaptureError(string sError)
  {
    m_sLastError=sError;
    CaptureErrorCollection();
    
    try
    {
      WriteToLogFile(sError);
    }
    catch(Exception oException)
    {
      m_sLastError=string.Format("(01022) CaptureError failed while trying to write error to log file. Detail: {0}", oException.Message);
      try
      {
        CaptureErrorCollection();
        throw new Exception("(01022) CaptureError failed while trying to write error to log file");
      }
      catch(Exception oException2)
      {
        throw oException2;
      }
    }
  }

  public void ClearErrors()
  {
    m_oErrorCollection.Clear();
    m_sLastError=null;
  }

  private void CaptureErrorCollection()
  {
	  try
      {
        m_oErrorCollection.Add(m_sLastError);
      }
	  catch(InvalidOperationException oException)
	  {
		  throw oException;
	  }
  }

  /// <summary>
  /// Sets oStart and oEnd for a TIME_FRAME value and returns true. Unknown values leave both at the
  /// current time and return false. Range starts fall at midnight.
  /// </summary>
  public static bool GetDateRange(int nDateIndex, ref DateTime oStart, ref DateTime oEnd)
  {
    DateTime oNow=DateTime.Now;
    oStart=oNow;
    oEnd=oNow;

    switch(nDateIndex)
    {
      //All Times
      case (int)Util.TIME_FRAME.IDX_ALL_TIME:
      {
        DateTime oAllTimeStart= new DateTime(2000,1,1,0,0,0);
        oStart=oAllTimeStart;
        oEnd=oNow;
        break;
      }
      //This Day
      case (int)Util.TIME_FRAME.IDX_TODAY:
      {
        DateTime oToDayStart= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oStart=oToDayStart;
        oEnd=oNow;
        break;
      }
      //Yesterday
      case (int)Util.TIME_FRAME.IDX_YESTERDAY:
      {
        // Yesterday runs from midnight to 23:59:59 of the previous day.
        DateTime oYesterdayStart= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oStart=oYesterdayStart;
        oStart=oStart.AddDays(-1);
        DateTime oYesterdayEnd= new DateTime(oNow.Year, oNow.Month, oNow.Day, 23,59,59);
        oEnd=oYesterdayEnd;
	      oEnd=oEnd.AddDays(-1);
        break;
      }
      //Last 7 Days
      case (int)Util.TIME_FRAME.IDX_LAST_7_DAYS:
      {
        DateTime oLast7DaysStart= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oStart=oLast7DaysStart;
        oStart=oStart.AddDays(-7);
        oEnd=oNow;
        break;
      }
      //Last 30 Days
      case (int)Util.TIME_FRAME.IDX_LAST_30_DAYS:
      {
        DateTime oLast30DaysStart= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oStart=oLast30DaysStart;
        oStart=oStart.AddDays(-30);
        oEnd=oNow;
        break;
      }
      //Last Week
      case (int)Util.TIME_FRAME.IDX_LAST_WEEK:
      {
        // Maps DayOfWeek so Monday is 0 and Sunday is 6. Last week runs from the previous Monday
        // to midnight of this Monday: on a Wednesday nDayOfWeek is 2, so the range runs from 9
        // days back to 2 days back.
        int nDayOfWeek=((int)oNow.DayOfWeek+6)%7;
        DateTime oLastWeekStart= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oStart=oLastWeekStart;
        oStart=oStart.AddDays(-(nDayOfWeek+7));
        DateTime oLastWeekEnd= new DateTime(oNow.Year, oNow.Month, oNow.Day, 0,0,0);
        oEnd=oLastWeekEnd;
        oEnd=oEnd.AddDays(-nDayOfWeek);
        break;
      }
      //Last Month
      case (int)Util.TIME_FRAME.IDX_LAST_MONTH:
      {
        int nMonth=oNow.Month-1;
        int nYear=oNow.Year;
        // January wraps to December of the previous year. The end is the previous month's last day
        // at 23:59:59, found by stepping back one day from the 1st of this month.
        if(nMonth<1)
        {
          nMonth=12;
          nYear--;
        }
        DateTime oStartDate= new DateTime(nYear, nMonth, 1, 0,0,0);
        oStart=oStartDate;
        DateTime oEndDate= new DateTime(oNow.Year, oNow.Month, 1, 23,59,59);
        oEnd=oEndDate.AddDays(-1);
        break;
      }
      //Month To Date
      case (int)Util.TIME_FRAME.IDX_MONTH_TO_DATE:
      {
        DateTime oMonthStart= new DateTime(oNow.Year, oNow.Month, 1, 0,0,0);
        oStart=oMonthStart;
        oEnd=oNow;
        break;
      }
      //Year To Date
      case (int)Util.TIME_FRAME.IDX_YEAR_TO_DATE:
      {
        DateTime oYearStart= new DateTime(oNow.Year, 1, 1, 0,0,0);
        oStart=oYearStart;
        oEnd=oNow;
        break;
      }
      default:
      {
        return false;
      }
    }

    return true;
  }

  public static string GetDayOfWeekText(int nDayOfWeek)
  {
    // Numbers 1 to 7 map to Sunday through Saturday, one above DayOfWeek's numbering, and anything
    // else gives an empty string.
    switch(nDayOfWeek)
    {
      case 1:
      {
        return "Sunday";
      }
      case 2:
      {
        return "Monday";
      }
      case 3:
      {
        return "Tuesday";
      }
      case 4:
      {
        return "Wednesday";
      }
      case 5:
      {
        return "Thursday";
      }
      case 6:
      {
        return "Friday";
      }
      case 7:
      {
        return "Saturday";
      }
      default:
      {
        return "";
      }
    }
  }
	
	public static void ShellExecute(string sApplication, string sParameters)
	{
		Process oProcess= new Process();
    // Runs sApplication from the system directory with no window. Reading standard output to the
    // end blocks until the program closes its output.
    oProcess.StartInfo.FileName = Path.Combine(Environment.SystemDirectory, sApplication);
    oProcess.StartInfo.Arguments = sParameters;
    oProcess.StartInfo.CreateNoWindow = true;
    oProcess.StartInfo.UseShellExecute = false;
    oProcess.StartInfo.RedirectStandardOutput = true;
    oProcess.Start();
    
    string strReturn = oProcess.StandardOutput.ReadToEnd();

    oProcess.Close();
	}
  }
}
