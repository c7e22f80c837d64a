/*
 * Lets a user edit the email notification settings of one watch item: recipient, sender, subject,
 * body, test mode, and a username and password. Page_Load reads WatchItemId and New from the
 * request on every hit. On the first hit only, it fills the controls from WatchSmtp joined to
 * WatchItem. When a MailRT parameter is present, it shows the outgoing credentials from
 * SettingsCommon.SelectMailRT instead. btnOK_Click replaces the WatchSmtp row, saves the
 * credentials to WatchMailRT or WatchItem depending on MailRT, and redirects; btnCancel_Click only
 * redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelneTro;
using PelvoTro;
using System.Data.SqlClient;
using System.Security.Cryptography;

public partial class Watch_Configuration_SettingsSmtps : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.TextBox ToAddress;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected System.Web.UI.WebControls.TextBox FromAddress;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected System.Web.UI.WebControls.TextBox Subject;
    protected System.Web.UI.WebControls.TextBox Body;
    protected System.Web.UI.WebControls.TextBox username;
    protected System.Web.UI.WebControls.TextBox password;
    protected System.Web.UI.WebControls.CheckBox TestMode;
    protected System.Web.UI.WebControls.Button btnOK;
    protected System.Web.UI.WebControls.Button btnCancel;

    /// <summary>
    /// Set again on every request, postbacks included, because Page_Load runs before the click
    /// handlers that build their SQL and redirects from it.
    /// </summary>
    private long m_lWatchItemId = 0;
    /// <summary>
    /// Passed unchanged as the new= value of every redirect so the target page stays in the same
    /// mode.
    /// </summary>
    private bool m_bNew = false;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // A missing New parameter converts to false; any text other than true or false throws a
        // FormatException.
        m_bNew = Convert.ToBoolean(Request["New"]);
        // A missing WatchItemId converts to 0 and causes the redirect below; non-numeric text
        // throws.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);

        if (m_lWatchItemId == 0)
        {
            Response.Redirect("WatchItemProperties.aspx?new=" + m_bNew);
            return;
        }

        // Must run before any use of m_oDBCore, both in the first-load query and in the click
        // handlers on postback.
        Master.InitializeDB();

        // only load on first page hit
        if (!(IsPostBack))
        {
            SqlDataReader reader = null;
            string strQuery = "SELECT " +
                  " [WatchItemId] " +
                  ",[ToAddress] " +
                  ",[FromAddress] " +
                  ",[Subject] " +
                  ",[Body] " +
                  ",[TestMode] " +
				  ",[Username] " +
				  ",[Password] " +
                  "FROM [WatchSmtp] A, [WatchItem] B " +
                  "WHERE WatchItemId = " + m_lWatchItemId + "   AND WatchItemId = B.Id ";
            
            reader = this.Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strQuery);

            // Read moves to the first row, so only one joined row is ever used even if several
            // match.
            if ((reader != null) && reader.Read() && (reader.HasRows))
            {
                ToAddress.Text = reader["ToAddress"].ToString();
                FromAddress.Text = reader["FromAddress"].ToString();
                Subject.Text = reader["Subject"].ToString();
                // Body is stored base64-encoded and decoded for display; btnOK_Click encodes it
                // again before saving.
                Body.Text = Base64.FromBase64(reader["Body"].ToString());
                username.Text = reader["Username"].ToString();
                password.Text = reader["Password"].ToString();
                // The column is turned into text and parsed, so it must read as "True" or "False";
                // btnOK_Click stores it as 1 or 0.
                TestMode.Checked = Convert.ToBoolean(reader["TestMode"].ToString());
            }

            //handle request for MailRT
            if (Request["MailRT"] != null)
            {
                string strUsernameIncoming = null;
                string strPasswordIncoming = null;
                string strUsernameOutgoing = null;
                string strPasswordOutgoing = null;

                // Closes the first reader before the variable is reassigned, so it is not left
                // open.
                if (reader != null)
                    reader.Close();
                reader = SettingsCommon.SelectMailRT(Master.m_oDBCore, m_lWatchItemId, out strUsernameIncoming, out  strPasswordIncoming, out strUsernameOutgoing, out strPasswordOutgoing);
                // The outgoing credentials replace the WatchItem values only when the returned
                // reader has rows; otherwise the earlier values remain.
                if ((reader != null) && (reader.HasRows))
                {
                    username.Text = strUsernameOutgoing;
                    password.Text = strPasswordOutgoing;
                }

            }
            // Closes whichever reader is current: the WatchSmtp one, or the MailRT one when MailRT
            // was requested.
            if (reader != null)
                reader.Close();

        } // End Not Ispostback
    }


    /// <summary>
    /// Saves in four steps: delete the row, insert it again, update the credentials, then redirect.
    /// Each step runs only if the one before it succeeded; on failure the page shows the database
    /// error and stays where it is.
    /// </summary>
    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        string strQuery = null;

        //delete current row
        strQuery = string.Format("DELETE FROM WatchSmtp WHERE WatchItemId = {0}", m_lWatchItemId);
        if (!(this.Master.m_oDBCore.ExecuteQuery(strQuery)))
        {
            this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
            return;
        }

        //build query
        strQuery = string.Format("INSERT INTO [WatchSmtp] " +
                "([WatchItemId] " +
                ",[ToAddress] " +
                ",[FromAddress] " +
                ",[Subject] " +
                ",[Body] " +
                ",[TestMode]) " +
              "VALUES " +
                "({0} " +
                ",'{1}' " +
                ",'{2}' " +
                ",'{3}' " +
                ",'{4}' " +
                ",{5}) ",
                 m_lWatchItemId,
                ToAddress.Text.Replace("'", "''"),
                FromAddress.Text.Replace("'", "''"),
                Subject.Text.Replace("'", "''"),
                Base64.ToBase64(Body.Text),
                (TestMode.Checked ? 1 : 0));


        //do the insert
        if (!(this.Master.m_oDBCore.ExecuteQuery(strQuery)))
        {
            this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
            return;
        }

        //handle request for MailRT
        if (Request["MailRT"] != null)
        {
            // In MailRT mode, the credentials go to WatchMailRT, the same place Page_Load reads
            // the outgoing values from in that mode.
            strQuery = string.Format("UPDATE WatchMailRT" +
                                     " SET [usernameOutgoing] = '{0}'" +
                                             " ,[passwordOutgoing] = '{1}'" +
                                     " WHERE WatchItemId = {2}",
                                     username.Text.Replace("'", "''"), password.Text.Replace("'", "''"), m_lWatchItemId);
            if (!(this.Master.m_oDBCore.ExecuteQuery(strQuery)))
            {
                this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
                return;
            }
        }
        else
        {
            // For other watch items, the credentials go to the WatchItem row that Page_Load read
            // through the join.
            strQuery = string.Format("UPDATE WatchItem" +
                                    " SET [Username] = '{0}'" +
                                            " ,[Password] = '{1}'" +
                                    " WHERE Id = {2}",
                                    username.Text.Replace("'", "''"), password.Text.Replace("'", "''"), m_lWatchItemId);
            if (!(this.Master.m_oDBCore.ExecuteQuery(strQuery)))
            {
                this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
                return;
            }
        }


        //handle request for MailRT
        if (Request["MailRT"] != null)
        {
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }
        else //other watch items
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }

    }

    /// <summary>
    /// Leaves without writing anything; the edits in the controls are discarded.
    /// </summary>
    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        //handle request for MailRT
        if (Request["MailRT"] != null)
        {
            Response.Redirect(string.Format("SettingsMailRT.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }
        else //other watch items
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
            return;
        }

    }

}
