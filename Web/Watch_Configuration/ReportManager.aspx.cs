/*
 * Edits the ping settings (echo count and an all-fail flag) kept in WatchPing for one watch item.
 * Page_Load reads WatchItemId and New from the request on every request and sends requests without
 * a usable id back to WatchItemProperties.aspx. On first load it fills the form from the stored
 * row, or shows an echo count of 3 when there is none. OK checks the count, replaces the row and
 * returns to the properties page; Cancel returns without saving.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Watch_Configuration_ReportManager : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //
        // Import properties from QueryString
        //
        m_bNew = Convert.ToBoolean(Request["New"]);
        // TryParse leaves 0 for a missing or non-numeric id, so the check below redirects those
        // requests.
        long.TryParse(Request["WatchItemId"], out m_lWatchItemId);
        if ( m_lWatchItemId == 0 )
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
        //
        // Initialize the database connection
        //
        Master.InitializeDB(null);
        //
        // Import properties from the database.
        //
        if (!IsPostBack)
        {
            SqlDataReader reader = null;
            string strSql = @"SELECT EchoCount, AllFail   FROM WatchPing WHERE WatchItemId = " + m_lWatchItemId;
            reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strSql);
            // Read() moves to the single row; with no row, or when the query failed, the defaults
            // below are shown.
            if (reader != null && reader.Read() && reader.HasRows)
            {
                echoCount.Text = reader["EchoCount"].ToString();
                // The value's text form goes through Convert.ToBoolean, so "True" checks the box.
                allFail.Checked = Convert.ToBoolean(reader["AllFail"].ToString());
            }
            else
            {
                echoCount.Text = "3";
            }
            if (reader != null)
                reader.Close();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strSql= null;
        int iEchoCount;

        /////////////////////////////////////////////////////////////
        //
        // Step 1: Validate
        //
        /////////////////////////////////////////////////////////////
        if (echoCount.Text == "" || echoCount.Text == null || !int.TryParse(echoCount.Text, out iEchoCount) || iEchoCount < 1 || iEchoCount > 999)
        {
            // A blank, non-numeric or out-of-range count, such as "0" or "1000", leaves the page
            // without saving.
            return;
        }
        /////////////////////////////////////////////////////////////
        //
        // Step 2: Commit the change
        //
        /////////////////////////////////////////////////////////////
        strSql = string.Format("DELETE FROM WatchPing WHERE WatchItemId = {0}", m_lWatchItemId);
        // Deleting before inserting replaces any earlier row, so a successful save leaves one row
        // for this item.
        if (!Master.m_oDBCore.ExecuteQuery(strSql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // The checkbox is written as 1 or 0.
        strSql = string.Format("INSERT INTO WatchPing ( WatchItemId, EchoCount, AllFail ) VALUES (  {0}, {1}, {2}  ) ", m_lWatchItemId, iEchoCount, this.allFail.Checked ? 1 : 0);
        if (!Master.m_oDBCore.ExecuteQuery(strSql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // Passing New back lets the properties page keep its mode.
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId , m_bNew));
    }    

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    /// <summary>
    /// Both fields are set in Page_Load on every request, postbacks included, because page
    /// instances do not keep field values between requests.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;
}
