/*
 * Lets a user view and edit the connection string, query and search query tied to one watch item,
 * kept in the WatchDatabase table. Page_Load reads the item id and new flag from the request and
 * sends the user back to the properties page when the id is zero. On first load it fills the three
 * text boxes from the stored row. Saving deletes any existing rows for the item, inserts one fresh
 * row, and returns to the properties page with the same id and flag; cancelling returns without
 * writing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Watch_Configuration_SettingsDatabase : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load on every request, postbacks included, which runs before the button handlers
    /// read it.
    /// </summary>
    private long m_lWatchItemId;
    private Boolean m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        m_bNew = Convert.ToBoolean(Request["New"]);
        // A missing WatchItemId converts to 0, which triggers the redirect below.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);

        // If no watch item Id, redirect them back to the watch item main page
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(String.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }

        // Initizalized the database access
        Master.InitializeDB();

        // Only on first load, so the text the user typed survives the postback and reaches
        // btnOK_Click.
        if (!IsPostBack)
        {
            SqlDataReader dRecord = null;
            String sql = "SELECT [Id] ,[WatchItemId] ,[ConnectionString] ,[Query] ,[SearchQuery] " +
                "FROM [WatchDatabase] WHERE WatchItemId = " + m_lWatchItemId;
            dRecord = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);

            if (dRecord != null)
                if (dRecord.Read())
                    if (dRecord.HasRows)
                    {
                        connectionString.Text = PelvoTro.Base64.FromBase64(dRecord["ConnectionString"].ToString());
                        query.Text = PelvoTro.Base64.FromBase64(dRecord["Query"].ToString());
                        searchQuery.Text = PelvoTro.Base64.FromBase64(dRecord["SearchQuery"].ToString());
                    }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        String sql = null;

        // Delete any old ones first
        sql = String.Format("DELETE FROM WatchDatabase WHERE WatchItemId = {0}", m_lWatchItemId);
        // Delete-then-insert leaves one row per item; if either step fails the error is shown and
        // the page stays.
        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        sql = String.Format("INSERT INTO WatchDatabase " +
            "( WatchItemId, ConnectionString, Query, SearchQuery ) VALUES (  {0}, '{1}', '{2}', '{3}'  ) ", m_lWatchItemId, PelvoTro.Base64.ToBase64(connectionString.Text), PelvoTro.Base64.ToBase64(query.Text), PelvoTro.Base64.ToBase64(searchQuery.Text));

        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
}
