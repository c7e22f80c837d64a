/*
 * Edits the IMAP watch settings of one watch item. Page_Load reads the item id and mode flags from
 * the request and redirects when no id is given. On first display it fills the form from the
 * joined WatchImap and WatchItem rows. When the request carries MailRT, the username and password
 * are read from and saved to WatchMailRT instead of WatchItem. btnOK_Click replaces the WatchImap
 * row, stores the credentials and returns to the calling page, which btnCancel_Click also does
 * without writing anything.
 */
using System;
using System.Web.Profile;

public class Watch_Configuration_SettingsImap : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.TextBox username;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.TextBox password;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected System.Web.UI.WebControls.TextBox mailbox;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected System.Web.UI.WebControls.CheckBox HeaderOnly;
    protected System.Web.UI.WebControls.TextBox HeaderSearchText;
    protected System.Web.UI.WebControls.TextBox FullSearchText;
    protected System.Web.UI.WebControls.Button btnOK;
    protected System.Web.UI.WebControls.Button btnCancel;

    /// <summary>
    /// Set on every request by Page_Load from the WatchItemId value, and read by both click
    /// handlers; 0 means no id was supplied.
    /// </summary>
    private long m_lWatchItemId;
    /// <summary>
    /// Parsed from the New value and passed back in every redirect, so the next page keeps the same
    /// new-or-existing mode.
    /// </summary>
    private bool m_bNew;

    protected DefaultProfile Profile => (DefaultProfile)Context.Profile;
    protected ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;
    public new ASP.webwatchbot_master Master => (ASP.webwatchbot_master)base.Master;

    protected void Page_Load(Object sender, EventArgs e)
    {
        // Convert.ToBoolean and Convert.ToInt32 turn a null request value into false and 0, so
        // missing parameters reach the check below rather than throwing.
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);

        // Without an id there is no row to edit, so the user goes back to the properties page with
        // the New flag kept.
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }

        // Runs on postbacks too, which the click handlers depend on for m_oDBCore.
        Master.InitializeDB();

        // Controls are filled only on first display; on postback they keep the user's entries,
        // which btnOK_Click then saves.
        if (!IsPostBack)
        {
            System.Data.SqlClient.SqlDataReader drTemp = null;
            string strQuery =   "SELECT  [WatchItemId] " +
                                ",[HeaderOnly] " +
                                ",[HeaderSearchText] " +
                                ",[FullSearchText] " +
                                ",[mailbox] " +
                                ",[Username] " +
                                ",[Password] " +
                                "FROM [WatchImap] A, [WatchItem] B " +
                                "WHERE WatchItemId = " + m_lWatchItemId + "   AND WatchItemId = B.Id ";

            drTemp = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strQuery);

            // A row comes back only when both a WatchImap row and its WatchItem row exist;
            // otherwise the fields stay empty for a new entry.
            if (drTemp != null && drTemp.Read() == true)
            {
                if (drTemp != null && drTemp.HasRows == true)
                {
                    // The stored value's text must be a boolean word such as True or False, or
                    // Convert.ToBoolean throws.
                    HeaderOnly.Checked = Convert.ToBoolean(drTemp["HeaderOnly"].ToString());
                    HeaderSearchText.Text = drTemp["HeaderSearchText"].ToString();
                    FullSearchText.Text = drTemp["FullSearchText"].ToString();
                    username.Text = drTemp["Username"].ToString();
                    password.Text = drTemp["Password"].ToString();
                    mailbox.Text = drTemp["mailbox"].ToString();
                }
            }

            // In MailRT mode the credentials from WatchMailRT overwrite the ones just loaded from
            // WatchItem.
            if (Request["MailRT"] != null)
            {
                string strUsernameIncoming = null;
                string strPasswordIncoming = null;
                string strUsernameOutgoing = null;
                string strPasswordOutgoing = null;

                if (drTemp != null)
                    drTemp.Close();
                drTemp = SettingsCommon.SelectMailRT(Master.m_oDBCore, m_lWatchItemId, out strUsernameIncoming, out strPasswordIncoming, out strUsernameOutgoing, out strPasswordOutgoing);
                if (drTemp != null && drTemp.HasRows == true)
                {
                    this.username.Text = strUsernameIncoming;
                    this.password.Text = strPasswordIncoming;
                }
            }
            // Closes whichever reader is current, the first query's or the one from SelectMailRT.
            if (drTemp != null)
                drTemp.Close();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strQuery = null;

        // Delete then insert acts as an upsert; if the delete succeeds and the insert fails, the
        // item has no WatchImap row until the next successful save.
        strQuery =
            @"DELETE
            FROM WatchImap
            WHERE WatchItemId = {0}";
        strQuery = string.Format(strQuery, m_lWatchItemId);
        if (Master.m_oDBCore.ExecuteQuery(strQuery) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        strQuery =
@"INSERT INTO [WatchImap]
([WatchItemId]
,[HeaderOnly]
,[HeaderSearchText]
,[FullSearchText]
,[mailbox])
VALUES ({0},'{1}','{2}','{3}','{4}')";
        // HeaderOnly is written as 1 or 0, and each single quote is doubled so text such as it's
        // becomes it''s inside the quoted SQL literal.
        strQuery = string.Format(strQuery, m_lWatchItemId, HeaderOnly.Checked == true ? 1 : 0, HeaderSearchText.Text.Replace("'", "''"), FullSearchText.Text.Replace("'", "''"), mailbox.Text.Replace("'", "''"));
        if (Master.m_oDBCore.ExecuteQuery(strQuery) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // Username and password are not part of WatchImap, so they are saved to WatchMailRT or to
        // WatchItem depending on the mode.
        if (Request["MailRT"] != null)
        {
            strQuery =
                @"UPDATE WatchMailRT
                SET [usernameIncoming] = '" + this.username.Text.Replace("'", "''") + "' " +
                ",[passwordIncoming] = '" + this.password.Text.Replace("'", "''") + "' " +
                "WHERE WatchItemId = " + m_lWatchItemId;
            if (Master.m_oDBCore.ExecuteQuery(strQuery) == false)
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }
        }
        else
        {
            strQuery =
                @"UPDATE WatchItem
                SET [Username] = '" + this.username.Text.Replace("'", "''") + "' " +
                ",[Password] = '" + this.password.Text.Replace("'", "''") + "' " +
                "WHERE Id = " + m_lWatchItemId;
            if (Master.m_oDBCore.ExecuteQuery(strQuery) == false)
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }
        }

        // Returns to the MailRT settings page when opened from there, otherwise to the item
        // properties page, passing the id and New flag back.
        if (Request["MailRT"] != null)
        {
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
        }
        else
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
        }
    }

    /// <summary>
    /// Discards the edits: it redirects exactly as btnOK_Click does, but writes nothing.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (Request["MailRT"] != null)
        {
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
        }
        else
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
        }
    }
}
