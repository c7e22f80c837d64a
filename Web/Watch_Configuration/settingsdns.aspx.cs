/*
 * Edits the DNS-check settings of one watch item and writes them to the database. Page_Load reads
 * the item id and "New" flag from the request on every request, postbacks included, so the button
 * handlers can use them. An id of 0 redirects to the properties page. On the first load, Page_Load
 * joins WatchDns with WatchItem to fill the form. OK deletes the item's WatchDns row, inserts a
 * new one from the form and updates the item's URL, stopping at the first failed statement to show
 * the database error; both buttons then return to the properties page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Watch_Configuration_SettingsDns : System.Web.UI.Page 
{
    private Int64 m_lWatchItemId;
    private bool m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing New value converts to false and a missing WatchItemId to 0.
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }
        // Runs on postbacks too, before the click handlers use Master.m_oDBCore.
        Master.InitializeDB(null);
        if (!Page.IsPostBack)
        {
            System.Data.SqlClient.SqlDataReader oReader = null;
            string sql = "SELECT   [WatchUrl] " +
                ",[WatchItemId] " +
                ",[DnsServer] " +
                ",[SearchResult] " +
                ",[RecordType] " +
                "FROM [WatchDns] A, [WatchItem] B " +
                "WHERE WatchItemId = " + m_lWatchItemId + " " +
                "  AND WatchItemId = B.Id ";
            oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);
            if (oReader != null && oReader.Read())
            {
                if (oReader != null && oReader.HasRows)
                {
                    WatchURL.Text = oReader["WatchUrl"].ToString();
                    DnsServer.Text = oReader["DnsServer"].ToString();
                    SearchResult.Text = oReader["SearchResult"].ToString();
                    // RecordType is stored 1-based and the list index is 0-based, so a stored 3
                    // selects index 2; btnOK_Click adds the 1 back.
                    DnsType.SelectedIndex = Convert.ToInt32(oReader["RecordType"].ToString()) - 1;
                }
            }
            if (oReader != null)
                oReader.Close();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string sql = null;

        //remove existing record
        sql = string.Format("DELETE FROM WatchDns WHERE WatchItemId = {0}", m_lWatchItemId);
        // Deleting first makes the insert replace any existing row for this item rather than add a
        // second one.
        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        //Add new record
        sql = string.Format("INSERT INTO [WatchDns] " +
            "([WatchItemId] " +
            ",[DnsServer] " +
            ",[SearchResult] " +
            ",[RecordType] " +
            ")VALUES ({0} " +
            ",'{1}' " +
            ",'{2}' " +
            ",{3} " +
            ") ", m_lWatchItemId, EscapeSql(DnsServer.Text), EscapeSql(SearchResult.Text), (DnsType.SelectedIndex + 1));
        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        //update url
        sql = "UPDATE WatchItem SET [WatchUrl] = '" + EscapeSql(WatchURL.Text) + "' WHERE Id = " + m_lWatchItemId;
        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Saves nothing and passes back the same id and New flag.
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    /// <summary>
    /// Doubling each single quote lets the text sit inside the quoted SQL literals, so O'Neil
    /// becomes O''Neil; null stays null.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
