/*
 * Edits the custom-check settings of one watch item. On first load it reads the item's WatchCustom
 * row into checkboxes and text boxes; on OK it replaces that row and copies the command into the
 * item's WatchUrl. The item id and the new flag are read from the query string on every request
 * and passed back when redirecting to WatchItemProperties.aspx. All database access goes through
 * the master page's m_oDBCore, after InitializeDB.
 */
using System;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Xml.Serialization;

using PelvoTro;

public partial class Watch_Configuration_SettingsCustom : System.Web.UI.Page
{
    private long m_lWatchItemId;
    private bool m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both values are read on every request, including postbacks, so the button handlers see
        // them. A missing value gives false and 0.
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);

        // This must run before any Master.m_oDBCore call.
        this.Master.InitializeDB(null);

        // The controls are filled only on first load, so a postback does not overwrite the user's
        // edits.
        if ((!IsPostBack))
        {
            SqlDataReader reader = null;
            string sql = "SELECT [Id] ,[CustomAnyFailure] ,[CustomAnySuccess] ,[CustomCheckActive] ,[CustomSearchCaseSensitive] ,[CustomSearchFoundFailure] ,[CustomCommand] ,[CustomRCFailure] ,[CustomRCSuccess] ,[CustomSearchText] FROM [WatchCustom] "
            + " WHERE WatchItemId = " + m_lWatchItemId;


            reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);

            // A non-null GetLastError counts as failure. The message is shown and the controls
            // keep their defaults.
            if (Master.m_oDBCore.GetLastError() != null)
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();

                return;
            }

            // If the item has no row yet, such as a new item, the controls keep their defaults.
            if (reader != null && reader.Read() && reader.HasRows)
            {
                customAnyFailure.Checked = Convert.ToBoolean(reader["CustomAnyFailure"].ToString());
                customAnySuccess.Checked = Convert.ToBoolean(reader["CustomAnySuccess"].ToString());
                customCheckActive.Checked = Convert.ToBoolean(reader["CustomCheckActive"].ToString());
                customSearchCaseSensitive.Checked = Convert.ToBoolean(reader["CustomSearchCaseSensitive"].ToString());

                customSearchFoundFailure.Checked = Convert.ToBoolean(reader["CustomSearchFoundFailure"].ToString());

                customCommand.Text = reader["CustomCommand"].ToString();
                customRCFailure.Text = reader["CustomRCFailure"].ToString();
                customRCSuccess.Text = reader["CustomRCSuccess"].ToString();
                // The search text is stored as Base64.ToBase64 produced it in btnOK_Click, so it
                // is converted back here.
                customSearchText.Text = Base64.FromBase64(reader["CustomSearchText"].ToString());
            }
            if (reader != null)
                reader.Close();
        }
    }


    protected void btnOK_Click(object sender, EventArgs e)
    {
        string sql = null;
        // The row is replaced by a delete followed by an insert, so each item has at most one row.
        // Each step stops on failure, so a failed insert leaves the item with no row.
        sql = string.Format("DELETE FROM WatchCustom WHERE WatchItemId = {0}", m_lWatchItemId);

        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }


        // Each checkbox is written as 1 or 0, and the text fields are passed through SqlQuote
        // before being placed inside quotes.
        sql = string.Format("INSERT INTO WatchCustom ([WatchItemId] ,[CustomAnyFailure] ,[CustomAnySuccess] ,[CustomCheckActive] ,[CustomSearchCaseSensitive] ,[CustomSearchFoundFailure] ,[CustomCommand] ,[CustomRCFailure] ,[CustomRCSuccess] ,[CustomSearchText]) VALUES ({0} ,{1} ,{2} ,{3} ,{4} ,{5} ,'{6}' ,'{7}' ,'{8}' ,'{9}') "
        , m_lWatchItemId, customAnyFailure.Checked ? 1 : 0, customAnySuccess.Checked ? 1 : 0, customCheckActive.Checked ? 1 : 0, customSearchCaseSensitive.Checked ? 1 : 0, customSearchFoundFailure.Checked ? 1 : 0, SqlQuote(customCommand.Text), SqlQuote(customRCFailure.Text), SqlQuote(customRCSuccess.Text), Base64.ToBase64(customSearchText.Text));

        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // The command is also copied into the item's WatchUrl.
        sql = "UPDATE WatchItem SET [WatchUrl] = '" + SqlQuote(customCommand.Text) + "' WHERE Id = " + m_lWatchItemId;

        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel discards the edits without writing to the database.
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    private static string SqlQuote(string value)
    {
        // Each single quote is doubled, so O'Neil becomes O''Neil. A null value stays null, which
        // string.Format writes as an empty string.
        return value == null ? null : value.Replace("'", "''");
    }
}
