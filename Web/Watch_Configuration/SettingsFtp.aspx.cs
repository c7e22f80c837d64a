/*
 * Lets a user view and edit the SFTP settings of one watch item, identified by the WatchItemId
 * request value. On first load it reads the WatchSFtp row joined to its WatchItem row and fills
 * the controls. Saving replaces the WatchSFtp row by deleting and reinserting it, then writes the
 * user name and password onto WatchItem. Both buttons return to WatchItemProperties.aspx with the
 * item id and the New flag. Page_Load must run before either button handler, since it sets the
 * fields and the database connection they use.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Security;

public partial class Watch_Configuration_SettingsFtp : System.Web.UI.Page
{
    /// <summary>
    /// Read from the request on every request, postbacks included, because page instance fields do
    /// not survive between requests.
    /// </summary>
    private long m_lWatchItemId;
    /// <summary>
    /// Passed through unchanged to every redirect so WatchItemProperties.aspx knows whether the
    /// item is being created.
    /// </summary>
    private bool m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing value gives false for New and 0 for WatchItemId, and a WatchItemId of 0 takes
        // the redirect below.
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        // If the Watch Item Id is equal to 0 then they need to be sent back to the
        // WatchItemProperties.aspx screen to properly create the new Watch Item
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }

        // Must also run on postbacks, because the button handlers execute after Page_Load and use
        // Master.m_oDBCore.
        Master.InitializeDB(null);

        // Controls are filled only on the first load, so on a postback the values the user typed
        // are kept rather than overwritten.
        if (!IsPostBack)
        {
            SqlDataReader sqlReader = null;
            String strSQLQuery;

            // The user name and password are stored on WatchItem and the file settings on
            // WatchSFtp, and the join returns a row only when both exist.
            strSQLQuery = "SELECT [WatchItemId] " +
                            ",[Username] " +
                            ",[Password] " +
                            ",[FileToUpload] " +
                            ",[FileToUploadRemote] " +
                            ",[FileToDownload] " +
                            ",[FileToDownloadRemote] " +
                            ",[Fingerprint] " +
                            ",[CaptureAndSave] " +
                            "FROM [WatchSFtp] A, [WatchItem] B " +
                            "WHERE WatchItemId = " + m_lWatchItemId +
                            "   AND WatchItemId = B.Id ";

            sqlReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strSQLQuery);
            // When no row matches, the controls stay empty, as for an item that has no SFTP
            // settings yet.
            if ((sqlReader != null) && sqlReader.Read() && sqlReader.HasRows)
            {
                FileToUpload.Text = sqlReader["FileToUpload"].ToString();
                FileToUploadRemote.Text = sqlReader["FileToUploadRemote"].ToString();
                FileToDownload.Text = sqlReader["FileToDownload"].ToString();
                FileToDownloadRemote.Text = sqlReader["FileToDownloadRemote"].ToString();
                txtFingerprint.Text = sqlReader["Fingerprint"].ToString();
                // Any nonzero stored value checks the box: 1 gives checked and 0 gives unchecked.
                chkCaptureAndSave.Checked = (Convert.ToInt32(sqlReader["CaptureAndSave"].ToString()) == 0 ? false : true);
                username.Text = sqlReader["Username"].ToString();
                password.Text = sqlReader["Password"].ToString();
            }
            if (sqlReader != null)
                sqlReader.Close();
        }
    }

    /// <summary>
    /// Doubles each single quote so the value fits inside a quoted SQL literal, so O'Brien becomes
    /// O''Brien, and null becomes an empty string.
    /// </summary>
    private static string SqlEscape(string strValue)
    {
        return strValue == null ? "" : strValue.Replace("'", "''");
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strSqlQuery = null;
        bool bUploadThenDownload = false;

        // The old row is deleted and a new one inserted rather than updated, so the item keeps at
        // most one WatchSFtp row. Each step returns on failure and shows the error, leaving
        // earlier steps applied, so a failed insert leaves the item with no WatchSFtp row.
        strSqlQuery = string.Format("DELETE FROM WatchSFtp WHERE WatchItemId = {0}", m_lWatchItemId);
        if (Master.m_oDBCore.ExecuteQuery(strSqlQuery) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // The flag is set only when all four paths are filled; if only the upload pair is given,
        // it stays 0.
        if ((FileToUpload.Text != "") && (FileToUploadRemote.Text != "") && (FileToDownload.Text != "") && (FileToDownloadRemote.Text != ""))
        {
            // They specified a file to upload and a file to download, so we set the Upload Then Download flag
            bUploadThenDownload = true;
        }

        // Now insert the properties for the item.
        strSqlQuery = string.Format("INSERT INTO [WatchSFtp] " +
                                                "([WatchItemId] " +
                                                ",[FileToUpload] " +
                                                ",[FileToUploadRemote] " +
                                                ",[FileToDownload] " +
                                                ",[FileToDownloadRemote] " +
                                                ",[UploadThenDownload] " +
                                                ",[Fingerprint] " +
                                                ",[CaptureAndSave] " +
                                                ")" +
                                "VALUES ({0} " + // [WatchItemId]
                                ",'{1}' " +       // [FileToUpload]
                                ",'{2}' " +       // [FileToUploadRemote]
                                ",'{3}' " +       // [FileToDownload]
                                ",'{4}' " +       // [FileToDownloadRemote]
                                ",{5} " +         // [UploadThenDownload]
                                ",'{6}' " +       // [Fingerprint]
                                ",{7} " +         // [CaptureAndSave] 
                                ")",
                                // params
                                m_lWatchItemId,                     // [WatchItemId]
                                SqlEscape(FileToUpload.Text),                // [FileToUpload]
                                SqlEscape(FileToUploadRemote.Text),          // [FileToUploadRemote]
                                SqlEscape(FileToDownload.Text),              // [FileToDownload]
                                SqlEscape(FileToDownloadRemote.Text),        // [FileToDownloadRemote]
                                (bUploadThenDownload ? 1 : 0),    // [UploadThenDownload]    
                                SqlEscape(txtFingerprint.Text),               // [FingerPrint]
                                (chkCaptureAndSave.Checked ? 1 : 0)   // [CaptureAndSave]
                                );

        // Execute the query on the configuration database
        if (Master.m_oDBCore.ExecuteQuery(strSqlQuery) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // Update username/password
        strSqlQuery = "UPDATE WatchItem SET [Username] = '" + SqlEscape(username.Text) +
            "' ,[Password] = '" + SqlEscape(password.Text) +
            "' WHERE Id = " + m_lWatchItemId;

        // Execute the query on the configuration database
        if (Master.m_oDBCore.ExecuteQuery(strSqlQuery) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        // Reached only when all three statements succeed.
        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Returns without saving, so any edits made on this page are discarded.
        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
}
