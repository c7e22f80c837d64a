/*
 * Edits the WatchMailRT record of one watch item: a delay plus the type, server and port for
 * outgoing and incoming mail. Page_Load reads the item id and new flag from the query string, and
 * on first display fills the controls from SettingsCommon.SelectMailRT, keeping the row id in
 * ViewState. OnUpdateWatchItem validates the form and inserts or updates that row. The OK and
 * protocol-settings buttons call it before redirecting, and Cancel redirects without saving. Every
 * handler relies on Page_Load having already set m_lWatchItemId and m_bNew and opened the database
 * through the master page.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.Profile;
using System.Diagnostics.CodeAnalysis;
using MelneTro.WebWatchBotObjects;

public partial class Watch_Configuration_SettingsMailRT : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Server controls declared in the page markup; their values are read back on postback by
    /// OnUpdateWatchItem and the click handlers.
    /// </summary>
    protected TextBox delay;
    protected DropDownList outgoingType;
    protected TextBox outgoingServer;
    protected TextBox outgoingPort;
    protected Button outgoingSettings;
    protected DropDownList incomingType;
    protected TextBox incomingServer;
    protected TextBox incomingPort;
    protected Button incomingSettings;
    protected Button btnOK;
    protected Button btnCancel;

    /// <summary>
    /// Set from the query string on every request in Page_Load, which runs before any click
    /// handler, so the handlers can build their redirect URLs from it.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;
    protected DefaultProfile Profile 
    { 
	    get { return ((DefaultProfile)Context.Profile); }
    } 
    protected ASP.global_asax ApplicationInstance 
    { 
	    get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
    } 
    public new ASP.webwatchbot_master Master 
    { 
	    get { return ((ASP.webwatchbot_master)(base.Master)); }
    } 



    protected void Page_Load( object sender, EventArgs e )
    {

        // Convert.ToBoolean returns false for a missing parameter but throws for text other than
        // "true" or "false".
        m_bNew = Convert.ToBoolean(Request["New"]);
        // A missing parameter converts to 0, which sends the user back to the properties page
        // below.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);

        if (m_lWatchItemId == 0)
        {
            // Response.Redirect ends the response here, so nothing after it runs.
            Response.Redirect(String.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }

        // Must run before any use of Master.m_oDBCore, both here and in OnUpdateWatchItem.
        Master.InitializeDB(null);


        // Only the first GET loads from the database; on postback the controls keep the posted
        // values, and reloading would overwrite the user's edits.
        if (IsPostBack == false)
        {


            string strUsernameIncoming = null;
            string strPasswordIncoming = null;
            string strUsernameOutgoing = null;
            string strPasswordOutgoing = null;

            // The username and password outputs are not used by this page.
            SqlDataReader oSqlDataReader = SettingsCommon.SelectMailRT(Master.m_oDBCore, m_lWatchItemId, out strUsernameIncoming, out strPasswordIncoming, out strUsernameOutgoing, out strPasswordOutgoing);


            if ((oSqlDataReader != null) && (oSqlDataReader.HasRows))
            {
                // This key is only set when a row exists; the update branch of OnUpdateWatchItem
                // reads it back to find the row to change.
                ViewState["MailRTId"] = oSqlDataReader["Id"].ToString();
                delay.Text = oSqlDataReader["delay"].ToString();
                // Setting SelectedValue to a value that is not in the list throws
                // ArgumentOutOfRangeException.
                outgoingType.SelectedValue = oSqlDataReader["typeOutgoing"].ToString();
                outgoingServer.Text = oSqlDataReader["serverOutgoing"].ToString();
                outgoingPort.Text = oSqlDataReader["portOutgoing"].ToString();
                incomingType.SelectedValue = oSqlDataReader["typeIncoming"].ToString();
                incomingServer.Text = oSqlDataReader["serverIncoming"].ToString(); 
                incomingPort.Text = oSqlDataReader["portIncoming"].ToString();
            }
            if (oSqlDataReader != null)
                oSqlDataReader.Close();
        }

    }

    /// <summary>
    /// Doubles each single quote so the text can sit inside a '...' SQL literal, e.g. O'Hara
    /// becomes O''Hara; null gives an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? String.Empty : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns true when the row was saved; on false it sets Master.ErrorMessageText, and the
    /// callers then skip their redirect so the message shows.
    /// </summary>
    private bool OnUpdateWatchItem()
    {


        bool bNewMailRT = true;


        // Checks whether a row exists for this item; joining WatchItem means a row only counts if
        // its watch item still exists.
        string sqlCommand = "SELECT 1 FROM [WatchMailRT] A, [WatchItem] B WHERE WatchItemId = " + m_lWatchItemId + @"   AND WatchItemId = B.Id ";

        using (System.Data.SqlClient.SqlDataReader oSqlDataReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sqlCommand))
        {
            // Any returned row switches the save from INSERT to UPDATE.
            if (oSqlDataReader != null && oSqlDataReader.Read())
		    {
			    if (oSqlDataReader != null && oSqlDataReader.HasRows)
			    {
				    bNewMailRT = false;
			    }
		    }
		    if (oSqlDataReader != null)
			    oSqlDataReader.Close();
        }

        decimal dDelay;
        long lPortOutgoing, lPortIncoming, lTypeOutgoing, lTypeIncoming;
        // All five values must parse, or nothing is written. The delay uses the invariant culture,
        // so "1.5" is accepted and "1,5" is rejected; ports and types use the current culture's
        // integer rules.
        if (!decimal.TryParse(delay.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dDelay)
            || !long.TryParse(outgoingPort.Text, out lPortOutgoing)
            || !long.TryParse(incomingPort.Text, out lPortIncoming)
            || !long.TryParse(outgoingType.SelectedValue, out lTypeOutgoing)
            || !long.TryParse(incomingType.SelectedValue, out lTypeIncoming))
        {
            Master.ErrorMessageText = "Invalid numeric value.";
            return false;
        }
        // Formats with the invariant culture so the SQL always gets a '.' separator; decimal keeps
        // its scale, so 2.50 becomes "2.50".
        string strDelay = dDelay.ToString(CultureInfo.InvariantCulture);


        if (bNewMailRT == false)
	    {
            long lMailRTId;
            if (!long.TryParse(ViewState["MailRTId"].ToString(), out lMailRTId))
            {
                Master.ErrorMessageText = "Invalid numeric value.";
                return false;
            }

            // Numeric placeholders are left unquoted; only the two server names are wrapped in
            // quotes.
            sqlCommand = @"UPDATE [WatchMailRT]   SET[WatchItemId] = {0} ,[delay] = {1} ,[portOutgoing] = {2} ,[portIncoming] = {3} ,[serverOutgoing] = '{4}' ,[serverIncoming] = '{5}' ,[typeOutgoing] = {6} ,[typeIncoming] = {7}  WHERE Id = {8} ";

            sqlCommand = String.Format(sqlCommand, m_lWatchItemId
                            , strDelay
                            , lPortOutgoing
                            , lPortIncoming
                            , SqlText(outgoingServer.Text)
                            , SqlText(incomingServer.Text)
                            , lTypeOutgoing
                            , lTypeIncoming
                            , lMailRTId
                            );
            // On failure the database layer's last error message is shown to the user.
            if (!Master.m_oDBCore.ExecuteQuery(sqlCommand))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }

	    }
	    else
	    {
            // Same columns as the update, but without an Id value.
            sqlCommand = @"INSERT INTO [WatchMailRT] ([WatchItemId] ,[delay] ,[portOutgoing] ,[portIncoming] ,[serverOutgoing] ,[serverIncoming] ,[typeOutgoing] ,[typeIncoming]) VALUES (  {0}, {1}, {2}, {3},  '{4}', '{5}', {6}, {7}  ) ";
            sqlCommand = String.Format(sqlCommand, m_lWatchItemId
                            , strDelay
                            , lPortOutgoing
                            , lPortIncoming
                            , SqlText(outgoingServer.Text)
                            , SqlText(incomingServer.Text)
                            , lTypeOutgoing
                            , lTypeIncoming
                            );

            if (!Master.m_oDBCore.ExecuteQuery(sqlCommand))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }
	    }

        return true;
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // On failure the page stays put and shows the error set by OnUpdateWatchItem.
        if (OnUpdateWatchItem())
            Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving; the form values are discarded.
        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    protected void outgoingSettings_Click(object sender, EventArgs e)
    {
        // Convert.ToInt32 throws if the selected value is not numeric.
        int typeOutgoing = Convert.ToInt32(outgoingType.SelectedValue);

        switch (typeOutgoing)
        {
            case (int)WatchItem.WATCH_TYPES.SMTP:     //          SMTP
                // Saves first, so the chosen type is stored before the protocol page opens;
                // mailrt=true tells that page it was reached from here.
                if (OnUpdateWatchItem())
                    Response.Redirect(String.Format("SettingsSmtp.aspx?watchItemId={0}&new={1}&mailrt=true", m_lWatchItemId, m_bNew));
                break;
            case (int)WatchItem.WATCH_TYPES.SMTPS:    //          SMTPS
                if (OnUpdateWatchItem())
                    Response.Redirect(String.Format("SettingsSmtps.aspx?watchItemId={0}&new={1}&mailrt=true", m_lWatchItemId, m_bNew));
                break;
            // Any other type does nothing: no save and no redirect.
            default:
                break;
        }
    }

     

    protected void incomingSettings_Click(object sender, EventArgs e)
    {
        // Read from the dropdown as posted, so the user's current choice decides which page opens.
        int typeIncoming = Convert.ToInt32(incomingType.SelectedValue);

        switch (typeIncoming)
        {
            case (int)WatchItem.WATCH_TYPES.POP3:     //          Settings (pop3)
                // Each supported incoming type saves the row and then opens its own settings page
                // with the same query parameters.
                if (OnUpdateWatchItem())
                    Response.Redirect(String.Format("SettingsPop3.aspx?watchItemId={0}&new={1}&mailrt=true", m_lWatchItemId, m_bNew));
                break;
            case (int)WatchItem.WATCH_TYPES.IMAPS:     //         Settings (imaps)
                if (OnUpdateWatchItem())
                    Response.Redirect(String.Format("SettingsImaps.aspx?watchItemId={0}&new={1}&mailrt=true", m_lWatchItemId, m_bNew));
                break;            
            case (int)WatchItem.WATCH_TYPES.IMAP:    //          Settings (imap)
                if (OnUpdateWatchItem())
                    Response.Redirect(String.Format("SettingsImap.aspx?watchItemId={0}&new={1}&mailrt=true", m_lWatchItemId, m_bNew));
                break;
            // Types other than POP3, IMAPS and IMAP leave the page unchanged without saving.
            default:
                break;
        }
    }


    


}
