using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using Telerik.Web.UI;
using System.Data.SqlClient;
using MelneTro.WebWatchBotObjects;
using PelvoTro;
using System.Threading;

public class Reports_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected RadToolBarButton New;
    protected RadToolBarButton Properties;
    protected RadToolBarButton DeleteWatchItem;
    protected RadToolBarButton RunNow;
    protected RadToolBarButton Refresh;
    protected RadToolBarButton ViewReport;
    protected RadToolBar toolbarManager;
    protected RadPanelBar RadPanelbar1;
    protected RadPane PaneLeft;
    protected RadSplitBar RadSplitBar2;
    protected RadTab Tab1;
    protected RadTab Tab2;
    protected RadTab Tab3;
    protected RadTabStrip RadTabStrip1;
    protected RadGrid gridStandardReportList;
    protected RadPageView RadPageView1;
    protected RadGrid gridWatchItemReportList;
    protected RadPageView RadPageView2;
    protected RadGrid gridFavoriteReportList;
    protected RadPageView RadPageView3;
    protected RadMultiPage RadMultiPage1;
    protected RadPane PaneRight;
    protected RadSplitter RadSplitter1;

    protected SqlDataReader m_oStandardReportList;
    protected SqlDataReader m_oWatchItemReportList;
    protected SqlDataReader m_oFavoriteReportList;
    protected TcpipClient m_oTcpClient;

    private Int32 COLUMN_WATCH_ITEM_ID;
    private Int32 COLUMN_WATCH_ITEM_NAME;
    private Int32 COLUMN_REPORT_ID;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    public new ASP.webwatchbot_master Master
    {
        get
        {
            return (ASP.webwatchbot_master)base.Master;
        }
    }
    //**************************************************************************
    //** Page_Load
    //**************************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.ErrorMessageText = "";
        Master.InitializeDB();

        // Drafts are cleared only on the first GET, not on postbacks, so a draft in progress on
        // this page is not removed while the user works with it.
        if (!IsPostBack)
        {
            RemovePendingReportItems();
            LoadWatchItemReportListGrid(true);
        }
    }

    //**************************************************************************
    //** RemovePendingReportItems
    //**************************************************************************
    private void RemovePendingReportItems()
    {
        ArrayList aReportItemsToDelete = null;
        System.Web.Security.MembershipUser oUser = System.Web.Security.Membership.GetUser();

        // Anonymous requests have no drafts to clear.
        if (oUser == null) return;

        // Apostrophes in the user name are doubled so that the name stays inside the SQL string
        // literal.
        string sSQL = "SELECT Id "
                    + "  FROM ReportItem "
                    + " WHERE pending = 1 " 
                    + "   AND pendingUsername = '"
                    + (oUser.UserName == null ? null : oUser.UserName.Replace("'", "''"))
                    + "' "; 

        SqlDataReader oData = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);

        // A null reader or a reader with no rows means there is nothing to delete. A reader that
        // was opened is still closed, which frees the shared connection.
        if (oData == null || !oData.HasRows)
        {
            if (oData != null) oData.Close();
            return;
        }

        // The ids are collected first and deleted after the reader is closed, because the deletes
        // use the same database connection.
        aReportItemsToDelete = new ArrayList();

        while (oData.Read())
        {
            aReportItemsToDelete.Add(Convert.ToInt32(oData["Id"].ToString()));
        }

        oData.Close();

        if (aReportItemsToDelete != null)
        {
            foreach (object idToDelete in aReportItemsToDelete)
            {
                long reportItemId = Convert.ToInt32(idToDelete);
                sSQL = @"
                    DELETE FROM ReportItem
                     WHERE Id = " + reportItemId;

                // The first failed delete stops the loop, so drafts after it remain until the next
                // first load of the page.
                if (!Master.m_oDBCore.ExecuteQuery(sSQL))
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return;
                }
            }
        }
    }

    //**************************************************************************
    //** LoadWatchItemReportListGrid
    //**************************************************************************
    private bool LoadWatchItemReportListGrid(bool bRedraw)
    {
        try
        {
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // Watch group rows, watch type 24 and the all-items pseudo item are excluded here.
            // Those reports belong in the standard list instead.
            string sSQL = @"
                SELECT A.Id
                    , A.WatchItemId
                    , Status
                    , A.Favorite
                    , B.DisplayName
                    , A.[name]
                    , A.ReportType 'Type'
                    , A.DateLastRun 
                    , A.DateCreated 
                FROM ReportItem A
                   , WatchItem B 
                WHERE A.WatchItemId = B.Id 
                AND IsAWatchGroup = 0 
                AND WatchType != "
                + 24
                + @"
                AND DisplayName != '"
                + WatchItem.ALL_WATCH_ITEMS + @"' ";


            dataAdapter.SelectCommand = new SqlCommand(sSQL, Master.m_oDBCore.GetSqlConnection());

            DataTable dataTable = new DataTable();

            // The connection is closed even when Fill throws, so the shared connection is not left
            // open. The exception is then handled by the outer catch.
            try
            {
                dataAdapter.Fill(dataTable);
            }
            finally
            {
                Master.m_oDBCore.GetSqlConnection().Close();
            }

            if (dataTable != null)
            {
                gridWatchItemReportList.DataSource = dataTable;
            }
            else
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }
        }
        catch (Exception e)
        {
            Master.m_oUtil.CaptureException(e);
            Master.ExceptionMessageText = Master.m_oUtil.GetLogFileString(true);
        }
        return true;
    }

    //*************************************************************************
    //** gridWatchItemReportList_DataBound
    //*************************************************************************
    protected void gridWatchItemReportList_DataBound(object sender, EventArgs e)
    {
    }

    //*************************************************************************
    //** gridWatchItemReportList_NeedDataSource
    //*************************************************************************
    protected void gridWatchItemReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
    }

    //**************************************************************************
    //** gridWatchItemReportList_ItemDataBound
    //**************************************************************************
    protected void gridWatchItemReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem item = e.Item as GridDataItem;
        if (item != null)
        {
            // Report type codes are 0 = HTML, 1 = CSV, 2 = XML, 3 = PDF. Any unknown code is shown
            // as HTML.
            switch (Convert.ToInt32(item["Type"].Text))
            {
                case 0:
                default:
                    item["Type"].Text = "HTML";
                    break;
                case 1:
                    item["Type"].Text = "CSV";
                    break;
                case 2:
                    item["Type"].Text = "XML";
                    break;
                case 3:
                    item["Type"].Text = "PDF";
                    break;
            }
        }

        if (item != null)
        {
            // Status codes are 0 = Completed, 1 = Running, 2 = Cancelled. Any other value is shown
            // blank.
            switch (Convert.ToInt32(item["Status"].Text))
            {
                case 0:
                    item["Status"].Text = "Completed";
                    break;
                case 1:
                    item["Status"].Text = "Running";
                    break;
                case 2:
                    item["Status"].Text = "Cancelled";
                    break;
                default:
                    item["Status"].Text = "";
                    break;
            }
        }
    }

    //*************************************************************************
    //** gridWatchItemReportList_PreRender
    //*************************************************************************
    protected void gridWatchItemReportList_PreRender(object sender, EventArgs e)
    {
        if (Session["watchItemReportListSelIndex"] != null)
        {
            // An index past the row count, for instance after rows were removed elsewhere, is
            // dropped and the first row is selected instead. An index equal to the row count
            // passes neither branch, so no row is selected.
            if (Convert.ToInt32(Session["watchItemReportListSelIndex"]) > gridWatchItemReportList.MasterTableView.Items.Count)
            {
                Session["watchItemReportListSelIndex"] = null;

                if (gridWatchItemReportList.MasterTableView.Items.Count > 0)
                {
                    gridWatchItemReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["watchItemReportListSelIndex"]) >= 0 &&
                Convert.ToInt32(Session["watchItemReportListSelIndex"]) < gridWatchItemReportList.MasterTableView.Items.Count)
            {
                gridWatchItemReportList.MasterTableView.Items[Convert.ToInt32(Session["watchItemReportListSelIndex"])].Selected = true;
            }
        }
        else if (gridWatchItemReportList.MasterTableView.Items.Count > 0)
        {
            gridWatchItemReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    //*************************************************************************
    //** gridWatchItemReportList_ItemCommand
    //*************************************************************************
    protected void gridWatchItemReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if ((string)e.CommandName == "RowClick")
        {
            //Remember grid row selection.
            Session["watchItemReportListSelIndex"] = gridWatchItemReportList.SelectedItems[0].ItemIndex;
        }
    }

    //**************************************************************************
    //** LoadStandardReportListGrid
    //**************************************************************************
    private bool LoadStandardReportListGrid(bool bRedraw)
    {
        try
        {
            // The UNION combines reports on watch groups with reports on the all-items pseudo
            // item. UNION also removes rows that appear in both parts.
            string sSQL = String.Format("SELECT A.Id, "
                                + "A.WatchItemId, "
                                + "A.Status, "
                                + "A.Favorite, "
                                + "B.DisplayName, "
                                + "A.[name], "
                                + "A.ReportType 'Type', "
                                + "A.DateLastRun, "
                                + "A.DateCreated "
                                + "FROM ReportItem A, WatchItem B "
                                + "WHERE A.WatchItemId = B.Id "
                                + "AND IsAWatchGroup = 1 "
                                + "UNION "
                                + "SELECT A.Id, "
                                + "A.WatchItemId, "
                                + "A.Status, "
                                + "A.Favorite, "
                                + "B.DisplayName, "
                                + "A.[name], "
                                + "A.ReportType 'Type', "
                                + "A.DateLastRun, "
                                + "A.DateCreated "
                                + "FROM ReportItem A, WatchItem B "
                                + "WHERE A.WatchItemId = B.Id "
                                + "AND DisplayName = '{0}' ", WatchItem.ALL_WATCH_ITEMS);
        }
        catch (Exception e)
        {
            Master.m_oUtil.CaptureException(e);
            Master.ExceptionMessageText = Master.m_oUtil.GetLogFileString(true);
        }
        return true;
    }

    //*************************************************************************
    //** gridStandardReportList_DataBound
    //*************************************************************************
    protected void gridStandardReportList_DataBound(object sender, EventArgs e)
    {
        // The reader is closed once binding is finished, which frees the connection it holds.
        if (m_oStandardReportList != null)
            m_oStandardReportList.Close();
    }

    //**************************************************************************
    //** gridStandardReportList_ItemDataBound
    //**************************************************************************
    protected void gridStandardReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem item = e.Item as GridDataItem;
        if (item != null)
        {
            switch (Convert.ToInt32(item["Type"].Text))
            {
                case 0:
                default:
                    item["Type"].Text = "HTML";
                    break;
                case 1:
                    item["Type"].Text = "CSV";
                    break;
                case 2:
                    item["Type"].Text = "XML";
                    break;
                case 3:
                    item["Type"].Text = "PDF";
                    break;
            }
        }

        if (item != null)
        {
            switch (Convert.ToInt32(item["Status"].Text))
            {
                case 0:
                    item["Status"].Text = "Completed";
                    break;
                case 1:
                    item["Status"].Text = "Running";
                    break;
                case 2:
                    item["Status"].Text = "Cancelled";
                    break;
                default:
                    item["Status"].Text = "";
                    break;
            }
        }
    }

    //*************************************************************************
    //** gridStandardReportList_PreRender
    //*************************************************************************
    protected void gridStandardReportList_PreRender(object sender, EventArgs e)
    {
        if (Session["standardReportListSelIndex"] != null)
        {
            if (Convert.ToInt32(Session["standardReportListSelIndex"]) > gridStandardReportList.MasterTableView.Items.Count)
            {
                Session["standardReportListSelIndex"] = null;

                if (gridStandardReportList.MasterTableView.Items.Count > 0)
                {
                    gridStandardReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["standardReportListSelIndex"]) >= 0 &&
                Convert.ToInt32(Session["standardReportListSelIndex"]) < gridStandardReportList.MasterTableView.Items.Count)
            {
                gridStandardReportList.MasterTableView.Items[Convert.ToInt32(Session["standardReportListSelIndex"])].Selected = true;
            }
        }
        else if (gridStandardReportList.MasterTableView.Items.Count > 0)
        {
            gridStandardReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    //*************************************************************************
    //** gridStandardReportList_ItemCommand
    //*************************************************************************
    protected void gridStandardReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if ((string)e.CommandName == "RowClick")
        {
            //Remember grid row selection.
            Session["standardReportListSelIndex"] = gridStandardReportList.SelectedItems[0].ItemIndex;
        }
    }

    //**************************************************************************
    //** LoadFavoriteReportListGrid
    //**************************************************************************
    private bool LoadFavoriteReportListGrid(bool bRedraw)
    {
        return true;
    }

    //*************************************************************************
    //** gridFavoriteReportList_DataBound
    //*************************************************************************
    protected void gridFavoriteReportList_DataBound(object sender, EventArgs e)
    {
        if (m_oFavoriteReportList != null)
            m_oFavoriteReportList.Close();
    }

    //*************************************************************************
    //** gridFavoriteReportList_NeedDataSource
    //*************************************************************************
    protected void gridFavoriteReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // The favorites list currently supplies no rows.
        LoadFavoriteReportListGrid(false);
    }

    //**************************************************************************
    //** gridFavoriteReportList_ItemDataBound
    //**************************************************************************
    protected void gridFavoriteReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem item = e.Item as GridDataItem;
        if (item != null)
        {
            // The favorites grid names this column ReportType, while the other grids alias it as
            // Type.
            switch (Convert.ToInt32(item["ReportType"].Text))
            {
                case 0:
                default:
                    item["ReportType"].Text = "HTML";
                    break;
                case 1:
                    item["ReportType"].Text = "CSV";
                    break;
                case 2:
                    item["ReportType"].Text = "XML";
                    break;
                case 3:
                    item["ReportType"].Text = "PDF";
                    break;
            }
        }

        if (item != null)
        {
            switch (Convert.ToInt32(item["Status"].Text))
            {
                case 0:
                    item["Status"].Text = "Completed";
                    break;
                case 1:
                    item["Status"].Text = "Running";
                    break;
                case 2:
                    item["Status"].Text = "Cancelled";
                    break;
                default:
                    item["Status"].Text = "";
                    break;
            }
        }
    }

    //*************************************************************************
    //** gridFavoriteReportList_PreRender
    //*************************************************************************
    protected void gridFavoriteReportList_PreRender(object sender, EventArgs e)
    {
        if (Session["favoriteReportListSelIndex"] != null)
        {
            if (Convert.ToInt32(Session["favoriteReportListSelIndex"]) > gridFavoriteReportList.MasterTableView.Items.Count)
            {
                Session["favoriteReportListSelIndex"] = null;

                if (gridFavoriteReportList.MasterTableView.Items.Count > 0)
                {
                    gridFavoriteReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["favoriteReportListSelIndex"]) >= 0 &&
                Convert.ToInt32(Session["favoriteReportListSelIndex"]) < gridFavoriteReportList.MasterTableView.Items.Count)
            {
                gridFavoriteReportList.MasterTableView.Items[Convert.ToInt32(Session["favoriteReportListSelIndex"])].Selected = true;
            }
        }
        else if (gridFavoriteReportList.MasterTableView.Items.Count > 0)
        {
            gridFavoriteReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    //*************************************************************************
    //** gridFavoriteReportList_ItemCommand
    //*************************************************************************
    protected void gridFavoriteReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if ((string)e.CommandName == "RowClick")
        {
            //Remember grid row selection.
            Session["favoriteReportListSelIndex"] = gridFavoriteReportList.SelectedItems[0].ItemIndex;
        }
    }

    //*************************************************************************
    //** toolbarManager_ButtonClick
    //*************************************************************************
    protected void toolbarManager_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        DoAction(((RadToolBarButton)e.Item).CommandName);
    }

    //*************************************************************************
    //** DoAction
    //*************************************************************************
    /**
     * <summary>Perform a function triggered by a toolbar or context menu button click.</summary>
     */
    private bool DoAction(string sAction)
    {
        long lWatchItemId = 0;
        long lReportItemId = 0;
        bool bHasPerformancePlugin = true;
        RadGrid currentGrid = null;

        // The tab is stored in session so it can be restored after a redirect. The properties tab
        // index is cleared so the properties page opens on its first tab.
        Session["reportTabSelIndex"] = RadTabStrip1.SelectedIndex;
        Session["tabReportPropertiesSelIndex"] = null;

        // The multipage index picks the grid: 0 is standard reports, 1 is watch item reports, 2 is
        // favorites. Any other index leaves currentGrid null.
        switch(RadMultiPage1.SelectedIndex)
        {
            case 0:
                currentGrid = gridStandardReportList;
                break;
            case 1:
                currentGrid = gridWatchItemReportList;
                break;
            case 2:
                currentGrid = gridFavoriteReportList;
                break;
        }

        // The Id and WatchItemId cell positions are looked up by header text on the active grid,
        // because the three grids may order their columns differently.
        AssignColumnIndexes(currentGrid);

        //Verify select row exists and it's not the new action.  If the specified row doesn't exist, the first row is highlighted
        if (currentGrid.SelectedItems.Count <= 0 && sAction != "New Report")
        {
            if (currentGrid.Items.Count == 0) return false;

            currentGrid.Items[0].Selected = true;
            return false;
        }

        switch (sAction)
        {
            case "RunNow":
            case "DeleteReport":
            case "Properties":
            case "ViewReport":
                try
                {
                    // Both ids come from the selected row's cells. If parsing fails, the message
                    // is shown, both ids stay 0 and the second switch still runs with them.
                    lWatchItemId = Convert.ToInt32(currentGrid.SelectedItems[0].Cells[COLUMN_WATCH_ITEM_ID].Text);
                    lReportItemId = Convert.ToInt32(currentGrid.SelectedItems[0].Cells[COLUMN_REPORT_ID].Text);

                    // Building the WatchItem loads that item for the given id. A failure here
                    // lands in the catch block above.
                    new WatchItem(Master.m_oDBCore, Master.m_oUtil, lWatchItemId, "8.0");
                }
                catch (Exception ex) 
                {
                    Master.ExceptionMessageText = ex.Message;
                }
                break;
        }

        switch (sAction)
        {
            case "RunNow":
                // A new client is created for every run. SendTcpMessage closes the socket when it
                // succeeds, and the failure branch below closes it otherwise.
                m_oTcpClient = new TcpipClient(Master.m_oUtil);

                if (!SendTcpMessage("WWB_C_RUN_REPORT", lReportItemId))
                {
                    Master.ErrorMessageText = "A connection to the WebWatchBot server could not be established.  Please try your request again or contact your system administrator.<br><br>";
                    if (Master.m_oUtil.ShowErrorMessages)
                    {
                        Master.ErrorMessageText += Master.m_oUtil.GetLogFileString(true);
                    }
                    m_oTcpClient.CloseSocket();
                    return false;
                }
                // The report run is queued on the server, which works asynchronously. The pause
                // gives it time to update the status before the grids are reloaded.
                Thread.Sleep(1000);
                LoadWatchItemReportListGrid(true);
                LoadStandardReportListGrid(true);
                LoadFavoriteReportListGrid(true);
                break;

            case "Refresh":
                LoadWatchItemReportListGrid(true);
                LoadStandardReportListGrid(true);
                LoadFavoriteReportListGrid(true);
                break;

            case "New Report":
                // "New Report" may run with no row selected, in which case both ids are 0.
                Response.Redirect("~/Reports/NewSelection.aspx?WatchItemId=" + lWatchItemId + "&ReportItemId=" + lReportItemId + "&new=true");
                break;

            case "Properties":

                bool bStandardReport = true;
                string sSQL = String.Format(@"SELECT IsAWatchGroup, DisplayName 
                            FROM WatchItem
                           WHERE Id = {0} ", lWatchItemId);

                SqlDataReader oData = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);

                if (oData == null)
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                if (!oData.Read())
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                // Reports on watch groups and on the all-items pseudo item count as non-standard.
                // The ss query flag tells the properties page which kind it is editing.
                if (oData["IsAWatchGroup"].ToString() == "1" ||
                    oData["DisplayName"].ToString() == WatchItem.ALL_WATCH_ITEMS)
                {
                    bStandardReport = false;
                }

                Response.Redirect("~/Reports/Properties.aspx?WatchItemId=" + lWatchItemId + "&ReportItemId=" + lReportItemId + "&new=false&ss=" + bStandardReport.ToString());
                break;

            case "DeleteReport":
                // The ReportItem row is deleted first. If that fails, the ReportXref rows are kept
                // and the method returns.
                sSQL = @"
                    DELETE FROM ReportItem
                     WHERE Id = " + lReportItemId + @"
                    ";

                if (!Master.m_oDBCore.ExecuteQuery(sSQL))
                {

                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                sSQL = @"
                    DELETE FROM ReportXref
                     WHERE ReportItemId = " + lReportItemId + @"
                    ";

                if (!Master.m_oDBCore.ExecuteQuery(sSQL))
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();

                    return false;
                }
                // A deleted row shifts the rows below it up by one, so the remembered watch item
                // selection moves back one row; an index of 0 or 1 is left as is.
                if (Session["watchItemReportListSelIndex"] != null &&
                    Convert.ToInt32(Session["watchItemReportListSelIndex"]) > 1)
                {
                    Session["watchItemReportListSelIndex"] = Convert.ToInt32(Session["watchItemReportListSelIndex"]) - 1;
                }

                LoadWatchItemReportListGrid(true);
                LoadStandardReportListGrid(true);
                LoadFavoriteReportListGrid(true);
                break;

            case "ViewReport":
                string sReportFilename = GetReportWebFilename(lReportItemId);

                if (sReportFilename != null)
                {
                    // The report opens in a named window, so repeated views reuse the same browser
                    // window.
                    string script = "<script>window.open('" + sReportFilename + "', 'ViewLastOutput', '');</script>";
                    Response.Write(script);
                }
                break;
        }
        return bHasPerformancePlugin;
    }

    //**************************************************************************
    //** AssignColumnIndexes
    //**************************************************************************
    /**
     * Initializes column index variables for the specified report grid to
     * prevent hardcoding index values.
     */
    private void AssignColumnIndexes(RadGrid currentGrid)
    {
        foreach (GridColumn col in currentGrid.MasterTableView.Columns)
        {
            // Matching is by header text, so renaming a column header in the markup breaks the
            // lookup. An index that is not found keeps its previous value, which starts at 0.
            if (col.HeaderText == "Id")
            {
                COLUMN_REPORT_ID = col.OrderIndex;
            }
            if (col.HeaderText == "WatchItemId")
            {
                COLUMN_WATCH_ITEM_ID = col.OrderIndex;
            }
            if (col.HeaderText == "Watch Item Name")
            {
                COLUMN_WATCH_ITEM_NAME = col.OrderIndex;
            }
        }
    }

    //**************************************************************************
    //** SendTcpMessage
    //**************************************************************************
    /**
     * Transmits the specified string over a TCP socket.
     * 
     * <returns>True if the message was transmitted succesfully.</returns>
     */
    private bool SendTcpMessage(String sMessage, long lReportItemId)
    {
        // Passing null and 0 lets the client use its own default host and port.
        if (!m_oTcpClient.Initialize(null, 0))
        {
            Master.m_oUtil.CaptureError("(01026) Cannot connect to WebWatchBot server.  Ensure the WebWatchBot service is running.");
            return false;
        }

        if (!m_oTcpClient.SendTcpMessage(sMessage, lReportItemId))
        {
            Master.m_oUtil.CaptureError("(01027) Cannot send message to WebWatchBot server.");
            return false;
        }

        m_oTcpClient.CloseSocket();

        return true;
    
    }
    //**************************************************************************
    //** GetReportWebFilename
    //**************************************************************************
    /**
     * Return the full path to the report file.
     */
    protected string GetReportWebFilename(long lReportItemId)
    {
        SqlDataReader oData;
        String sReportVirtualPath = null;
        String sFilename = null;
        String sFilenameRaw;
        Util oUtil = new Util();
        ExRegistry oRegistry = new ExRegistry(oUtil);

        string sSQL = String.Format(@"SELECT B.Id As ReportItemId, B.WatchItemId, B.[name], A.DisplayName, B.ReportType
                            FROM WatchItem A, ReportItem B
                           WHERE B.Id = {0} 
                             AND A.Id = B.WatchItemId ", lReportItemId);

        oData = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);

        if (oData == null || !oData.Read())
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return null;
        }

        // Make sure that the Report Virtual Path has been set in the registry.
        if (!oRegistry.GetHKLMValueString(WatchItem.GetRegistryPath("8.0") + @"General", "REPORTS_VIRTUAL_PATH",
            ref sReportVirtualPath))
        {
            return null;
        }

        if (sReportVirtualPath == null || sReportVirtualPath == "")
        {
            Master.ErrorMessageText += "\"Report Virtual Path\" has not been set.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return null;
        }

        // The file name is DisplayName-WatchItemId-name, with both names made file-safe. For
        // example, "Site A", 7 and "Daily" give roughly "Site A-7-Daily.ext". LoadRecentlyRun
        // builds the same form, so the two must stay in step.
        sFilenameRaw = String.Format("{0}-{1}-{2}", oUtil.GetSafeFilename(oData["DisplayName"].ToString(), false),
                        oData["WatchItemId"].ToString(),
                        oUtil.GetSafeFilename(oData["name"].ToString(), false));

        // The extension follows the same type codes as the grids. Any other code leaves the result
        // null, and the caller then opens nothing.
        switch (Convert.ToInt32(oData["ReportType"].ToString()))
        {
            case 0:
                sFilename = String.Format(@"{0}/{1}.html", sReportVirtualPath, sFilenameRaw);
                break;

            case 1:
                sFilename = String.Format(@"{0}/{1}.csv", sReportVirtualPath, sFilenameRaw);
                break;

            case 2:
                sFilename = String.Format(@"{0}/{1}.xml", sReportVirtualPath, sFilenameRaw);
                break;

            case 3:
                sFilename = String.Format(@"{0}/{1}.pdf", sReportVirtualPath, sFilenameRaw);
                break;
        }

        oData.Close();

        return sFilename;
    }

    //*******************************************************************
    //** LoadRecentlyRun
    //*******************************************************************
    protected void LoadRecentlyRun()
    {
        //Retrieve the reports virtual path
        String sReportVirtualPath = null;
        ExRegistry oRegistry = new ExRegistry(Master.m_oUtil);

        RadPanelItem item2Level = RadPanelbar1.FindItemByText("Recently Run");
        // The list is cleared from the end so that the remaining indexes stay valid while items
        // are removed.
        for (int i = item2Level.Items.Count - 1; i >= 0; i--)
        {
            item2Level.Items.RemoveAt(i);
        }

        // The bold separator is added before the registry checks, so the header still appears when
        // the path is missing.
        RadPanelItem headerItem = new RadPanelItem("Click on a report below to view last output");
        headerItem.Font.Bold = true;
        headerItem.IsSeparator = true;
        item2Level.Items.Add(headerItem);

        if (!oRegistry.GetHKLMValueString(WatchItem.GetRegistryPath("8.0") + @"General", "REPORTS_VIRTUAL_PATH",
        ref sReportVirtualPath))
        {
            Master.ErrorMessageText += "\"Report Virtual Path\" has not been set or cannot be accessed.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return;
        }

        if (sReportVirtualPath == null || sReportVirtualPath == "")
        {
            Master.ErrorMessageText += "\"Report Virtual Path\" has not been set.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return;
        }

        //Query db to get info from reports in the last 20 runs.  Select top 20, ordered by date last run desc
        String sSQL = String.Format(@"SELECT top 20 B.Id As ReportItemId, B.WatchItemId, B.[name], A.DisplayName, B.ReportType, B.DateLastRun
                            FROM WatchItem A, ReportItem B
                           WHERE A.Id = B.WatchItemId
                             AND B.DateLastRun > '01/01/1900'
                           ORDER BY B.DateLastRun DESC ");

        SqlDataReader oData = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
        if (oData == null)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        while (oData.Read())
        {
            
            String sFilenameRaw = String.Format("{0}-{1}-{2}",Master.m_oUtil.GetSafeFilename(oData["DisplayName"].ToString(), false),
                                            oData["WatchItemId"].ToString(),
                                            Master.m_oUtil.GetSafeFilename(oData["name"].ToString(), false));

            String sFilename = null;
            //Path to report
            switch (Convert.ToInt32(oData["ReportType"].ToString()))
            {
                case 0:
                    sFilename = String.Format(@"{0}/{1}.html", sReportVirtualPath, sFilenameRaw);
                    break;

                case 1:
                    sFilename = String.Format(@"{0}/{1}.csv", sReportVirtualPath, sFilenameRaw);
                    break;

                case 2:
                    sFilename = String.Format(@"{0}/{1}.xml", sReportVirtualPath, sFilenameRaw);
                    break;

                case 3:
                    sFilename = String.Format(@"{0}/{1}.pdf", sReportVirtualPath, sFilenameRaw);
                    break;
            }

            //Create a new item to add to the Recently Run array
            RadPanelItem item = new RadPanelItem(
            string.Format("{0} ({1})", oData["name"].ToString(), oData["DisplayName"].ToString()), // item text
            string.Format("Javascript:ViewReportWindow('{0}')", sFilename));  // link or JavaScript click action

            item.ToolTip = string.Format("{0} ({1}, Last Run:{2})",
                oData["name"], oData["DisplayName"].ToString(), oData["DateLastRun"]);

            item2Level.Items.Add(item);
        }

        oData.Close();
    }

    //**************************************************************************
    //** RadPanelbar1_ItemClick
    //**************************************************************************
    protected void RadPanelbar1_ItemClick(object sender, RadPanelBarEventArgs e)
    {
        // Panel items are matched by their visible text, so renaming a panel item breaks the
        // mapping.
        switch (e.Item.Text)
        {
            case "New":
                DoAction("New Report");
                break;
            case "Properties":
                DoAction("Properties");
                break;
            case "Delete":
                DoAction("DeleteReport");
                break;
            case "Run":
                DoAction("RunNow");
                break;
            case "View Report":
                DoAction("ViewReport");
                break;
        }
    }

    //**************************************************************************
    //** gridWatchItemReportList_GroupsChanging
    //**************************************************************************
    /**
     * Disable ungrouping of the master group.
     */
    protected void gridWatchItemReportList_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        //Ungrouping was requested
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            //Cancel the request if this is the master list
            if (e.Expression.GroupByFields[0].FieldName == "DisplayName")
            {
                e.Canceled = true;
            }
        }
    }

    //**************************************************************************
    //** gridStandardReportList_NeedDataSource
    //**************************************************************************
    protected void gridStandardReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadStandardReportListGrid(false);
    }
}
