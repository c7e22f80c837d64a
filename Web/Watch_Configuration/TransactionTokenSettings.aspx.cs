/*
 * An ASP.NET page that edits the token type and token name stored on one row of the Transactions
 * table. On first load it reads that row, chosen by the TransactionId query value, into two check
 * controls and a text box. OK writes the values back and Cancel skips the write; both return to
 * TransactionProperties.aspx with the watch item id and New flag.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;


public partial class Watch_Configuration_SettingsTransactionTokenSettings : System.Web.UI.Page
{
    /// <summary>
    /// Refilled from the query string on every request. Button handlers run after Page_Load, so
    /// they see these values.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;
    private long m_lTransactionId;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing query value yields false here and 0 for the ids below.
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        m_lTransactionId = Convert.ToInt32(Request["TransactionId"]);

        // A WatchItemId of 0 leaves for Manager.aspx before the database is touched.
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("Manager.aspx"));
            return;
        }

        Master.InitializeDB(null);

        // Loads stored values only on the first request, so a postback keeps what the user
        // entered.
        if (!IsPostBack)
        {
            SqlDataReader oDataReader = null;
            string szQuery = string.Format("SELECT [TokenType] ,[TokenName] FROM [Transactions] WHERE TransactionId = {0} ", m_lTransactionId);

            oDataReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(szQuery);

            if (oDataReader != null && oDataReader.Read())
            {
                if (oDataReader != null && oDataReader.HasRows)
                {
                    // An empty TokenType is handled like any nonzero value: tokenStruts is
                    // checked. Only 0 checks tokenType.
                    if (oDataReader["TokenType"].ToString() != "")
                    {
                        if (Convert.ToInt32(oDataReader["TokenType"].ToString()) == 0)
                        {
                            tokenType.Checked = true;
                            tokenStruts.Checked = false;
                        }
                        else
                        {
                            tokenType.Checked = false;
                            tokenStruts.Checked = true;
                        }
                    }
                    else
                    {
                        tokenType.Checked = false;
                        tokenStruts.Checked = true;
                    }
                    tokenName.Text = oDataReader["TokenName"].ToString();
                }
            }
            if (oDataReader != null)
                oDataReader.Close();
        }
    }


    protected void btnOK_Click(object sender, EventArgs e)
    {
        string szQuery = null;

        // Stores 0 when tokenType is checked, else 1. Single quotes are doubled, so a name a'b
        // becomes the literal 'a''b'.
        szQuery = string.Format("UPDATE [Transactions] SET [TokenType] = {0} ,[TokenName] = '{1}' WHERE TransactionId = {2} ", (tokenType.Checked ? 0 : 1), tokenName.Text.Replace("'", "''"), m_lTransactionId);
        // On failure, shows the database error and stays on this page without redirecting.
        if (!Master.m_oDBCore.ExecuteQuery(szQuery))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        

        Response.Redirect(string.Format("TransactionProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("TransactionProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
}
