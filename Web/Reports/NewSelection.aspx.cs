  /*
   * Lets the user choose the scope of a new report: a watch group, a single watch item, or all
   * watch items. Page_Load sends requests that carry a watch item id, or an existing report id
   * without New, back to the report list. The OK handler redirects to the matching selection page.
   * For all watch items, it first looks up the id of the WatchItem row named
   * WatchItem.ALL_WATCH_ITEMS and opens the report properties page with that id.
   */
  using System;
  using System.Data.SqlClient;
  using System.Web;
  using System.Web.Caching;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.WebControls.WebParts;
  using System.Web.UI.HtmlControls;
  using MelneTro.WebWatchBotObjects;

  public partial class Reports_NewSelection : System.Web.UI.Page
  {
    int m_lWatchItemId; 
    int m_lReportItemId;
    bool m_bNew; 
protected void Page_Load(object sender, EventArgs e)
    {
      // Convert turns a missing parameter (null) into 0 or false, so absent values count as not
      // supplied.
      m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
      m_lReportItemId = Convert.ToInt32(Request["ReportItemId"]);
      m_bNew = Convert.ToBoolean(Request["New"]);      
      
      // For example, ReportItemId=5 with New=true stays on this page, while ReportItemId=5 alone
      // is redirected.
      if ((m_lWatchItemId != 0) || ((m_lReportItemId != 0) && !m_bNew))
      {
        Response.Redirect("~/Reports/Default.aspx"); 
        Response.End(); 
      }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Reports/Default.aspx");
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
      if (IsPostBack)
      {
        if (radioWatchGroup.Checked) // redirect to group selection page
        {
           Response.Redirect("~/Reports/NewGroupSelection.aspx"); 
           Response.End(); 
        }
        else if (radioSingle.Checked) // redirect to single watch item selection page
        {
           Response.Redirect(string.Format("~/Reports/NewWatchItemSelection.aspx?New=true"));
           Response.End();
        }
        else if (radioAllWatchItems.Checked)
        {
          this.Master.InitializeDB(null); 
          
          // Doubling single quotes keeps the name a single SQL literal, and a null name becomes
          // empty.
          string strQuery = string.Format(@"
                    SELECT Id 
                      FROM WatchItem 
                     WHERE DisplayName = '{0}'", (WatchItem.ALL_WATCH_ITEMS ?? string.Empty).Replace("'", "''"));

          SqlDataReader oAllWatchItemsReader = this.Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strQuery); 
          // On a missing reader, no rows or a failed read, the database's last error is shown and
          // the user stays on this page.
          if ((oAllWatchItemsReader == null) || !oAllWatchItemsReader.HasRows || !oAllWatchItemsReader.Read())
          {
            this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError(); 
            if (oAllWatchItemsReader != null)
            {
              oAllWatchItemsReader.Close();
            }
            return; 
          }
         
          // Only the first matching row's Id is used.
          m_lWatchItemId = Convert.ToInt32(oAllWatchItemsReader["Id"].ToString()); 
          oAllWatchItemsReader.Close();
         // redirect to the report properties page
           Response.Redirect(string.Format("~/Reports/Properties.aspx?New=true&ss=false&ali=true&WatchItemId={0}", m_lWatchItemId));
           Response.End();
         } 
       }
    }
}
