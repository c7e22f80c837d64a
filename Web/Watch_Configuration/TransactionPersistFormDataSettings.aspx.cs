/*
 * Edits the list of form-data entries stored for one transaction. On first load it reads the
 * transaction's PersistFormText value, Base64-decodes it, cuts it at the first null character,
 * splits it on '&' and fills the list box. Add and Delete change only the list box, whose items
 * survive postbacks in view state. OK joins every entry, Base64-encodes the result, writes it back
 * and returns to the transaction properties page; Cancel returns without saving.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using MelneTro;
using PelvoTro;

public partial class Watch_Configuration_TransactionPersistFormDataSettings : System.Web.UI.Page
{
    #region Class Variables
    /// <summary>
    /// Set from the query string on every request, postbacks included, so the button handlers can
    /// use these fields.
    /// </summary>
    private long m_lWatchItemId;
    private bool m_bNew;
    private long m_lTransactionId;

    #endregion

    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        m_bNew = Convert.ToBoolean(Request["New"]);
        // A missing parameter converts to 0, and a zero watch item id sends the user back to the
        // watch item properties page.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        m_lTransactionId = Convert.ToInt32(Request["TransactionId"]);
        if (m_lWatchItemId == 0)
        {
            Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}", m_bNew));
            return;
        }

        // Runs before any database access on this request, including the button handlers.
        Master.InitializeDB();

        // Loading only on first request keeps Add/Delete edits; reloading on postback would
        // discard them.
        if (!IsPostBack)
        {
            lbFormData.Items.Clear();
           SqlDataReader sqlDataReader = null;
           string strSql = string.Format("SELECT [PersistFormText] FROM [Transactions] WHERE TransactionId = {0} "
                                     , m_lTransactionId);

           sqlDataReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strSql);
           // Read() is false when no row matches, leaving the list empty.
           if (sqlDataReader != null && sqlDataReader.Read() && sqlDataReader.HasRows)
           {
             string strFormText = sqlDataReader["PersistFormText"].ToString();    
             if(strFormText.Length > 0)
             {
                strFormText = Base64.FromBase64(strFormText).Trim();
                // Example: decoded "a=1&b=2\0\0" becomes "a=1&b=2".
                int nIndex = strFormText.IndexOf('\0');
                if( nIndex > -1)
                {
                    strFormText = strFormText.Substring(0, nIndex);
                }
                string[] vsFormItems = strFormText.Split('&');
                foreach (string sFormName in vsFormItems)
                {
                   // The trailing '&' written by btnOK_Click leaves an empty last element, skipped
                   // here.
                   if(sFormName.Length > 0 && sFormName != "\0") 
                     lbFormData.Items.Add(sFormName);
                }
             }
           }
           if (sqlDataReader != null)
               sqlDataReader.Close();       
        }
    }
    protected void btnOK_Click(object sender, EventArgs e) 
    { 
        string strFormData = "";
        foreach(ListItem li in this.lbFormData.Items)
        {
            // Example: items "a=1" and "b=2" give "a=1&b=2&".
            strFormData += string.Format("{0}&", li.Text);
        }
        strFormData = Base64.ToBase64(strFormData);
        string strSql = string.Format("UPDATE [Transactions]    "
                                  + @"SET [PersistFormText] ='{0}' "
                                  + "WHERE TransactionId = {1} ", strFormData, m_lTransactionId);
        // On failure the page stays open and shows the database error.
        if (!Master.m_oDBCore.ExecuteQuery(strSql)) 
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
    protected void btnAddEdit_Click(object sender, EventArgs e)
    {
        // Ignores empty text and exact duplicates.
        if(this.lbFormData.Items.FindByText(this.txtAdd.Text) == null && this.txtAdd.Text.Length > 0)
            this.lbFormData.Items.Add(this.txtAdd.Text);
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if(this.lbFormData.SelectedItem != null)
           this.lbFormData.Items.Remove(this.lbFormData.SelectedItem);
    }
    #endregion
}
