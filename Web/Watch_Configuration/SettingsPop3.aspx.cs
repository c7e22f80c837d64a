/*
 * Lets a user view and edit the POP3 watch settings of one watch item: a header-only flag, header
 * and full-text search strings, and login credentials. Page_Load reads the item id and new flag
 * from the request and sends the user back to the properties page when the id is zero. On the
 * first load it fills the form from WatchPop3 joined with WatchItem. When a MailRT parameter is
 * present, the credentials are read from and saved to the MailRT record instead of WatchItem, and
 * both buttons return to the MailRT settings page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Watch_Configuration_SettingsPop3 : System.Web.UI.Page
{
    /// <summary>
    /// Set from the request on every load, postbacks included, so the click handlers see the same
    /// id and flag.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        //Get item id from Request parameters
        m_bNew = Convert.ToBoolean(Request["New"]);
        // A missing WatchItemId converts to 0, which triggers the redirect below.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }
        // Runs before any query on Master.m_oDBCore, here and in the click handlers, which fire
        // after Page_Load.
        Master.InitializeDB();

        // Filled only on the first request so that a postback keeps the user's edits.
        if (!IsPostBack)
        {
            //get settings from the database
            SqlDataReader drPOP3 = null;
            string strQuery;

            strQuery = @"SELECT  [WatchItemId]
      ,[HeaderOnly]
              ,[HeaderSearchText]
      ,[FullSearchText]
      ,[Username]
      ,[Password]
                                  FROM [WatchPop3] A, [WatchItem] B WHERE WatchItemId = " + m_lWatchItemId +
                                  @"   AND WatchItemId = B.Id ";
            drPOP3 = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strQuery);
            // Only the first matching row is used; with no row the controls keep their defaults.
            if (drPOP3 != null && drPOP3.Read() &&  drPOP3.HasRows )
            {
                HeaderOnly.Checked = Convert.ToBoolean(drPOP3["HeaderOnly"].ToString());
                HeaderSearchText.Text = drPOP3["HeaderSearchText"].ToString();
                FullSearchText.Text = drPOP3["FullSearchText"].ToString();
                username.Text = drPOP3["Username"].ToString();
                password.Text = drPOP3["Password"].ToString();
            }
            
            if (Request["MailRT"] != null)
            {
                string usernameIncoming = null;
                string passwordIncoming = null;
                string usernameOutgoing = null;
                string passwordOutgoing = null;
                // The first reader is closed before SelectMailRT returns a new one; the MailRT
                // credentials then replace those loaded from WatchItem.
                if (drPOP3 != null)
                    drPOP3.Close();
                drPOP3 = SettingsCommon.SelectMailRT(Master.m_oDBCore, m_lWatchItemId, 
                    out usernameIncoming, out passwordIncoming, out usernameOutgoing, out passwordOutgoing);
                // The credentials arrive through the out parameters; the reader only decides
                // whether they are applied.
                if (drPOP3 != null && drPOP3.HasRows)
                {
                    username.Text = usernameIncoming;
                    password.Text = passwordIncoming;
                }
                
            }
            if (drPOP3 != null)
                drPOP3.Close();
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strQuery=null;

        //Remove existing settings if any
        strQuery = string.Format("DELETE FROM WatchPop3 WHERE WatchItemId = {0}", m_lWatchItemId);
        // Deleting first means saving replaces earlier settings instead of adding a row; any
        // failure shows the database error and stays on the page.
        if (!Master.m_oDBCore.ExecuteQuery(strQuery))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        //insert new settings
        strQuery = string.Format
            ("INSERT INTO [WatchPop3] ([WatchItemId] ,[HeaderOnly] ,[HeaderSearchText] ,[FullSearchText] )VALUES ({0} ,'{1}' ,'{2}' ,'{3}' )",
            m_lWatchItemId, HeaderOnly.Checked == true? 1 : 0, HeaderSearchText.Text.Replace("'", "''"), FullSearchText.Text.Replace("'", "''"));
        // HeaderOnly is stored as 1 or 0, and single quotes in the text are doubled to fit inside
        // the quoted literals; credentials are saved separately below.
        if (!Master.m_oDBCore.ExecuteQuery(strQuery))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }


        // With MailRT, only the incoming username and password are updated.
        if (Request["MailRT"] != null)
        {
            strQuery = "UPDATE WatchMailRT SET [usernameIncoming] = '" + username.Text.Replace("'", "''") +
                "' ,[passwordIncoming] = '" + password.Text.Replace("'", "''") + "' " +
                "WHERE WatchItemId = " + m_lWatchItemId;
            if (!Master.m_oDBCore.ExecuteQuery(strQuery))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }
        }
        else
        {
            //also, update the username and password for item.
            strQuery = "UPDATE WatchItem SET [Username] = '" + username.Text.Replace("'", "''") +
                                                "' ,[Password] = '" + password.Text.Replace("'", "''") + "' " +
                                                "WHERE Id = " + m_lWatchItemId;
            if (!Master.m_oDBCore.ExecuteQuery(strQuery))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }
        }

        //Redirect to Watch Item Settings Page
        if (Request["MailRT"] != null)
        {
            // Returns to the page the user came from, carrying the item id and new flag.
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel writes nothing and routes the same way as a save.
        if (Request["MailRT"] != null)
        {
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
}
