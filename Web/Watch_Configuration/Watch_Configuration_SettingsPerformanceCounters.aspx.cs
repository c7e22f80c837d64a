/*
 * Lets a user edit the process or service watch settings kept in one WatchProc row, keyed by the
 * watch item id from the query string. Page_Load runs on every request, including postbacks,
 * before the button handlers run. It reads the New and WatchItemId values, labels the page as
 * Process or Service, and fills the controls from the database only on the first load. The OK
 * handler checks three numeric fields and deletes the old row. It then inserts the new row, sets
 * the watch item's WatchUrl to "name (computer)" and returns to WatchItemProperties.aspx. Cancel
 * returns there without saving.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Telerik.WebControls;
using MelneTro.WebWatchBotObjects;

public partial class Watch_Configuration_SettingsProcess : System.Web.UI.Page
{
    protected Label watchType;
    protected TextBox procComputer;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected Label watchType2;
    protected TextBox procName;
    protected Label watchType3;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected CheckBox procRunning;
    protected DropDownList procCpuUsageOperand;
    protected TextBox procCpuUsage;
    protected DropDownList procMemoryOperand;
    protected TextBox procMemoryValue;
    protected DropDownList procMemoryUOM;
    protected DropDownList procThreadCountOperand;
    protected TextBox procThreadCount;
    protected Button btnOK;
    protected Button btnCancel;
    protected RadAjaxManager RadAjaxManager1;

    /// <summary>
    /// Not kept between requests, so Page_Load sets it again from the query string each time before
    /// either button handler uses it.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;

    public new ASP.webwatchbot_master Master
    {
        get { return (ASP.webwatchbot_master)base.Master; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing value gives false. Any text other than True or False, in any case, throws a
        // FormatException.
        m_bNew = System.Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = System.Convert.ToInt32(Request["WatchItemId"]);

        Master.InitializeDB(null);

        // Any watchType other than PROCESS is shown as a service.
        if (System.Convert.ToInt32(Request["watchType"]) == (int)WatchItem.WATCH_TYPES.PROCESS)
        {
            watchType.Text = "Process";
            watchType2.Text = "Process";
            watchType3.Text = "Process";
        }
        else
        {
            watchType.Text = "Service";
            watchType2.Text = "Service";
            watchType3.Text = "Service";
            // For a process, the checkbox keeps the text it has in the markup.
            procRunning.Text = "Running (If unchecked, Watch Item will fail if service IS RUNNING)";
        }

        // On a postback the controls must keep the user's edits, or btnOK_Click would save the
        // stored values instead.
        if (!IsPostBack)
        {
            SqlDataReader oDr = null;
            string sql = "SELECT [Id] " +
                          ",[WatchItemId] " +
                          ",[ProcName] " +
                          ",[ProcCpuUsage] " +
                          ",[ProcCpuUsageOperand] " +
                          ",[ProcMemoryOperand] " +
                          ",[ProcMemoryUOM] " +
                          ",[ProcMemoryValue] " +
                          ",[ProcRunning] " +
                          ",[ProcThreadCount] " +
                          ",[ProcThreadCountOperand] " +
                          ",[ProcComputer] " +
                   "FROM [WatchProc]  " +
                   "WHERE WatchItemId = " +
                   m_lWatchItemId;

            {
                oDr = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);
                // Errors are found by asking m_oDBCore for its last error, not by checking the
                // reader.
                if (Master.m_oDBCore.GetLastError() != null)
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return;
                }

                // Only the first row is used. With no row, the controls keep their markup
                // defaults, as for a new watch item.
                if (oDr.Read() == true)
                {
                    if (oDr != null && oDr.HasRows == true)
                    {
                        // Any data in dataset?
                        procComputer.Text = oDr["ProcComputer"].ToString();
                        procName.Text = oDr["ProcName"].ToString();
                        procCpuUsage.Text = oDr["ProcCpuUsage"].ToString();
                        // The stored operand and unit values are list indexes, written from
                        // SelectedIndex in btnOK_Click. They must be valid indexes for these
                        // lists.
                        procCpuUsageOperand.SelectedIndex = System.Convert.ToInt32(oDr["ProcCpuUsageOperand"].ToString());
                        procMemoryValue.Text = oDr["ProcMemoryValue"].ToString();
                        procMemoryOperand.SelectedIndex = System.Convert.ToInt32(oDr["ProcMemoryOperand"].ToString());
                        procMemoryUOM.SelectedIndex = System.Convert.ToInt32(oDr["ProcMemoryUOM"].ToString());
                        // Convert.ToBoolean accepts only the text True or False, so the stored
                        // value must render that way.
                        procRunning.Checked = System.Convert.ToBoolean(oDr["ProcRunning"].ToString());
                        procThreadCountOperand.SelectedIndex = System.Convert.ToInt32(oDr["ProcThreadCountOperand"].ToString());
                        procThreadCount.Text = oDr["ProcThreadCount"].ToString();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Doubles each single quote so the text fits inside a quoted SQL literal. For example, O'Hare
    /// becomes O''Hare. A null is returned unchanged.
    /// </summary>
    private static string SqlText(string text)
    {
        return (text == null) ? text : text.Replace("'", "''");
    }

    /// <summary>
    /// Allows only an optional leading sign and a decimal point, read with the invariant culture.
    /// "-12.5" passes, while "1,000", " 5", "1e3" and an empty string fail.
    /// </summary>
    private static bool IsNumber(string text)
    {
        decimal value;
        return decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string sql = null;

        // These three values go into the INSERT without quotes, so they are checked before
        // anything is written.
        if (!IsNumber(procCpuUsage.Text) || !IsNumber(procMemoryValue.Text) || !IsNumber(procThreadCount.Text))
        {
            Master.ErrorMessageText = "Invalid numeric value";
            return;
        }

        // Saving replaces the row: delete, then insert. If the insert fails, this handler does not
        // put the deleted row back.
        sql = String.Format("DELETE FROM WatchProc WHERE WatchItemId = {0}", m_lWatchItemId);

        if (Master.m_oDBCore.ExecuteQuery(sql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // Placeholders {0} and {9} are quoted text. The others are raw numbers, and dropdowns are
        // saved by index, so their list order must stay the same for saved rows to load correctly.
        sql = String.Format("INSERT INTO [WatchProc] " +
                          "([ProcName] " +
                          ",[ProcCpuUsage] " +
                          ",[ProcCpuUsageOperand] " +
                          ",[ProcMemoryOperand] " +
                          ",[ProcMemoryUOM] " +
                          ",[ProcMemoryValue] " +
                          ",[ProcRunning] " +
                          ",[ProcThreadCount] " +
                          ",[ProcThreadCountOperand] " +
                          ",[ProcComputer] " +
                          ",[WatchItemId] " +
                          ") " +
                   "VALUES ('{0}' " +
                          ",{1} " +
                          ",{2} " +
                          ",{3} " +
                          ",{4} " +
                          ",{5} " +
                          ",{6} " +
                          ",{7} " +
                          ",{8} " +
                          ",'{9}' " +
                          ",{10} " +
                          ") ",
                  SqlText(procName.Text),
                  procCpuUsage.Text,
                  procCpuUsageOperand.SelectedIndex,
                  procMemoryOperand.SelectedIndex,
                  procMemoryUOM.SelectedIndex,
                  procMemoryValue.Text,
                  ((procRunning.Checked == true) ? 1 : 0),
                  procThreadCount.Text,
                  procThreadCountOperand.SelectedIndex,
                  SqlText(procComputer.Text),
                  m_lWatchItemId);

        if (Master.m_oDBCore.ExecuteQuery(sql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // Builds a label such as "notepad.exe (SERVER1)" from the name and the computer.
        sql = "UPDATE WatchItem " +
                          "SET [WatchUrl] = '" +
                          SqlText(procName.Text) +
                          " (" + SqlText(procComputer.Text) + ")' " +
                          "WHERE Id = " +
                  m_lWatchItemId;

        if (Master.m_oDBCore.ExecuteQuery(sql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // m_bNew is written into the URL as True or False.
        Response.Redirect("WatchItemProperties.aspx?watchItemId=" + m_lWatchItemId + "&new=" + m_bNew);
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Nothing is written. Any edits on the page are dropped.
        Response.Redirect("WatchItemProperties.aspx?watchItemId=" + m_lWatchItemId + "&new=" + m_bNew);
    }
}
