/*
 * Edits or creates one WatchAlarm row for a watch item, holding its alarm amount, an interval and
 * an interval unit. Page_Load reads the item id, alarm id, alarm type and carried-over interval
 * settings from the request. It redirects to the manager when the item id or return URL is
 * missing. On first load it fills the form from the stored row, or proposes defaults for a new
 * one. OK and Actions save through OnUpdateWatchAlarm, which first runs AlarmAmountUsed to reject
 * a duplicate amount; both then redirect with the request values carried in the query string, and
 * Cancel redirects the same way without saving.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using MelneTro.WebWatchBotObjects;

/// <summary>
/// Configures a single escalation trigger rule of a watch item's alarm.
/// </summary>
public partial class Watch_Configuration_WatchAlarmAdvancedConfigure : System.Web.UI.Page
{
    /// <summary>
    /// Id of the watch item the rule belongs to; a zero value from the request sends the user back
    /// to the manager page.
    /// </summary>
    protected long m_lWatchItemId;
    protected string m_sReturnUrl;
    private bool m_bNew;
    private int m_nAlarmType;
    /// <summary>
    /// Zero means the rule is not stored yet. OnUpdateWatchAlarm sets this after inserting, and
    /// AlarmAmountUsed excludes this id from its duplicate check.
    /// </summary>
    private long m_lWatchAlarmId;
    /// <summary>
    /// These keep the interval and amount values received in the query string so the redirect URLs
    /// can hand them back; Page_Load overwrites these initial values.
    /// </summary>
    private int m_nInterval = 1;
    private int m_nIntervalUOM = (int)WatchItem.INTERVAL.SECOND;
    private int m_nAlarmAmt = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.InitializeDB(null);

        // Convert.ToInt32 turns a missing parameter (null) into 0, which triggers the redirect
        // below.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        if (m_lWatchItemId == 0)
        {
            Response.Redirect("~/Watch_Configuration/Manager.aspx");
        }

        m_lWatchAlarmId = Convert.ToInt32(Request["WatchAlarmId"]);

        m_bNew = Convert.ToBoolean(Request["New"]);
        // Defaults are decided by the query string alone: when a parameter is absent there, the
        // fallback replaces whatever the combined Request lookup returned.
        if (Request.QueryString["New"] == null)
        {
            m_bNew = true;
        }

        m_nAlarmType = Convert.ToInt32(Request["AlarmType"]);
        if (Request.QueryString["AlarmType"] == null)
        {
            m_nAlarmType = (int)WatchItem.ALARM_TYPES.TRIGGER;
        }

        m_nInterval = Convert.ToInt32(Request["interval"]);
        if (Request.QueryString["interval"] == null)
        {
            m_nInterval = 1;
        }

        m_nIntervalUOM = Convert.ToInt32(Request["intervalUOM"]);
        if (Request.QueryString["intervalUOM"] == null)
        {
            m_nIntervalUOM = (int)WatchItem.INTERVAL.SECOND;
        }

        m_nAlarmAmt = Convert.ToInt32(Request["alarmAmt"]);
        if (Request.QueryString["alarmAmt"] == null)
        {
            m_nAlarmAmt = 1;
        }

        m_sReturnUrl = Request["retUrl"];
        if (m_sReturnUrl == "" || m_sReturnUrl == null)
        {
            Response.Redirect("~/Watch_Configuration/Manager.aspx");
        }

        // An existing rule shows the configure title. Only the first load reads the stored values,
        // so postbacks keep what the user typed.
        if (m_lWatchAlarmId != 0)
        {
            lblPageTitle.Text = "Configure Trigger Rule";

            if (!IsPostBack)
            {
                SqlDataReader oReader = null;
                string sQuery = string.Format("SELECT [Interval] ,[IntervalUOM] ,[AlarmAmt] FROM [WatchAlarm] WHERE WatchAlarmId = {0} ", m_lWatchAlarmId);

                oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
                if (oReader == null || !oReader.HasRows || !oReader.Read())
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return;
                }

                alarmAmt.Text = oReader["AlarmAmt"].ToString();
                interval.Text = oReader["interval"].ToString();
                // The dropdown index is the stored unit minus one, so unit 1 selects the first
                // entry; the save path adds the one back.
                intervalUOM.SelectedIndex = Convert.ToInt32(oReader["intervalUOM"].ToString()) - 1;
                return;
            }
        }
        else if (!IsPostBack)
        {
            SqlDataReader oReader = null;
            string sQuery = string.Format("SELECT MAX(alarmAmt) FROM WatchAlarm WHERE WatchItemId = {0} AND type = {1} ", m_lWatchItemId, m_nAlarmType);

            oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
            if (oReader == null || !oReader.HasRows || !oReader.Read())
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }

            // A new rule proposes the next free threshold above the highest one of this item and
            // alarm type. For example, if the existing rules trigger at 1 and 3, this proposes 4;
            // with no rules yet MAX is NULL and this proposes 1.
            alarmAmt.Text = ((oReader[0] is DBNull ? 0 : Convert.ToInt32(oReader[0])) + 1).ToString();
            interval.Text = m_nInterval.ToString();
            // A new rule takes the interval and unit carried in the query string, which default to
            // 1 and SECOND.
            intervalUOM.SelectedIndex = m_nIntervalUOM - 1;
            oReader.Close();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (!OnUpdateWatchAlarm())
        {
            return;
        }

        // Placeholder {6} puts the alarm type after new. retUrl is passed through from the request
        // unchanged, and the interval fields are the request values, not the ones just saved.
        Response.Redirect(string.Format("~/Watch_Configuration/WatchAlarmAdvanced.aspx?watchItemId={0}&new={1}&alarmType={6}&interval={2}&intervalUOM={3}&alarmAmt={4}&retUrl={5}",
            m_lWatchItemId, m_bNew, m_nInterval, m_nIntervalUOM, m_nAlarmAmt, Request["retUrl"], m_nAlarmType));
    }

    /// <summary>
    /// Saves the trigger rule, inserting it when it does not exist yet.
    /// </summary>
    /// <returns>False when the rule could not be saved.</returns>
    protected bool OnUpdateWatchAlarm()
    {
        SqlDataReader oReader = null;
        string sQuery = null;

        // The duplicate check runs first and also sets the error label beside the amount field.
        if (AlarmAmountUsed())
        {
            return false;
        }

        int nAlarmAmt;
        int nInterval;
        // Both fields must parse as whole numbers before any SQL text is built from them.
        if (!int.TryParse(alarmAmt.Text, out nAlarmAmt) || !int.TryParse(interval.Text, out nInterval))
        {
            Master.ErrorMessageText = "Values must be whole numbers.";
            return false;
        }

        if (m_lWatchAlarmId != 0)
        {
            // The unit is stored as the dropdown index plus one, matching how Page_Load reads it
            // back.
            sQuery = string.Format("UPDATE WatchAlarm SET alarmAmt = {0} ,interval = {1} ,intervalUOM = {2} WHERE WatchAlarmId = {3}",
                nAlarmAmt, nInterval, intervalUOM.SelectedIndex + 1, m_lWatchAlarmId);

            if (!Master.m_oDBCore.ExecuteQuery(sQuery))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }
        }
        else
        {
            // The new row gets alert email and send-page flags set to 1 and a preset subject
            // value.
            sQuery = string.Format("INSERT INTO WatchAlarm (WatchItemId, alarmAmt, interval, intervalUOM, type, [AlertEmailActive], [AlertEmailSubject], [AlertEmailSendPage]) VALUES ({0}, {1}, {2}, {3}, {4}, 1, 'PCVXYXRjaEl0ZW1OYW1lJT4gQWxhcm06IDwlQWxhcm1Db25kaXRpb24lPg==', 1 ) ",
                m_lWatchItemId, nAlarmAmt, nInterval, intervalUOM.SelectedIndex + 1, m_nAlarmType);

            if (!Master.m_oDBCore.ExecuteQuery(sQuery))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }

            // The new id is found by matching the row on item, amount, interval, unit and type and
            // taking the highest WatchAlarmId. Because AlarmAmountUsed rejected other rules with
            // this amount for the same item and type, the match normally finds only the row just
            // inserted.
            sQuery = string.Format("SELECT MAX(WatchAlarmId) 'WatchAlarmId'   FROM WatchAlarm WHERE WatchItemId = {0}   AND alarmAmt = {1}   AND interval = {2}   AND intervalUOM = {3}   AND type = {4}",
                m_lWatchItemId, nAlarmAmt, nInterval, intervalUOM.SelectedIndex + 1, m_nAlarmType);

            oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
            if (oReader == null || !oReader.HasRows || !oReader.Read())
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }

            m_lWatchAlarmId = Convert.ToInt32(oReader["WatchAlarmId"].ToString());
        }

        return true;
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel builds the same return URL as OK but saves nothing.
        Response.Redirect(string.Format("~/Watch_Configuration/WatchAlarmAdvanced.aspx?watchItemId={0}&new={1}&alarmType={6}&interval={2}&intervalUOM={3}&alarmAmt={4}&retUrl={5}",
            m_lWatchItemId, m_bNew, m_nInterval, m_nIntervalUOM, m_nAlarmAmt, Request["retUrl"], m_nAlarmType));
    }

    protected void btnActions_Click(object sender, EventArgs e)
    {
        if (!OnUpdateWatchAlarm())
        {
            return;
        }

        // retUrl names this page so the actions page can come back here, and the caller's return
        // URL travels along as retUrl2. The id passed here is the one the insert just produced.
        Response.Redirect(string.Format("~/Watch_Configuration/WatchAlarm.aspx?watchItemId={0}&watchAlarmId={1}&new={2}&alarmType={3}&interval={4}&intervalUOM={5}&alarmAmt={6}&retUrl=WatchAlarmAdvancedConfigure&retUrl2={7}",
            m_lWatchItemId, m_lWatchAlarmId, m_bNew, m_nAlarmType, m_nInterval, m_nIntervalUOM, m_nAlarmAmt, Request["retUrl"]));
    }

    protected void alarmAmt_TextChanged(object sender, EventArgs e)
    {
        // Runs the check only to refresh the error label; the result is ignored.
        AlarmAmountUsed();
    }

    /// <summary>
    /// Checks whether another rule of the same alarm type already uses the entered amount; a failed
    /// check also counts as used.
    /// </summary>
    protected bool AlarmAmountUsed()
    {
        SqlDataReader oReader = null;

        int nAlarmAmt;
        if (!int.TryParse(alarmAmt.Text, out nAlarmAmt))
        {
            lblAlarmAmtError.Text = "Value must be a whole number.";
            return true;
        }

        // Excluding the current id lets an existing rule keep its own amount. For a new rule the
        // id is 0, so every rule of the item and type is compared.
        string sQuery = string.Format("SELECT 1 FROM WatchAlarm WHERE alarmAmt = {0} AND WatchItemId = {1} AND type = {2} AND WatchAlarmId != {3}",
            nAlarmAmt, m_lWatchItemId, m_nAlarmType, m_lWatchAlarmId);

        oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
        // A failed query counts as used, so the save is blocked rather than risking a duplicate.
        if (oReader == null)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return true;
        }
        if (!oReader.HasRows)
        {
            lblAlarmAmtError.Text = "";
            oReader.Close();
            return false;
        }

        lblAlarmAmtError.Text = "Value already represented.  Must be a different value.";
        oReader.Close();
        return true;
    }
}
