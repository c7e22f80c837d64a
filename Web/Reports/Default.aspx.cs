/*
 * Drives a reports page that lists report items in three grids on tabs (reports on watch groups or
 * on the all-watch-items entry, reports on single visible watch items, and favorites) next to a
 * side panel of the most recently run reports. Each grid has a loader that opens a data reader,
 * keeps it in a field and sets it as the data source; that grid's DataBound handler closes the
 * reader, and its NeedDataSource handler calls the loader again whenever the grid asks for data.
 * Toolbar and panel clicks both go through DoAction, which works on the grid of the selected tab
 * and reads the report and watch item ids from the selected row's cells. It then runs, deletes,
 * opens, edits or rebinds. The chosen tab and each grid's selected row index are kept in session
 * state, so they carry across postbacks and redirects. Running a report sends a TCP message to the
 * server service and then polls the report's status for a few seconds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Data.SqlClient;
using Microsoft.Win32;
using Telerik.WebControls;
using MelneTro.WebWatchBotObjects;
using PelvoTro;

public partial class Reports_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Report output formats as stored in ReportItem.ReportType. The grid row handlers and the URL
    /// builders map 0 to 3 onto HTML, CSV, XML and PDF and onto the matching file extensions.
    /// </summary>
    private const int TYPE_HTML = 0;
    private const int TYPE_CSV = 1;
    private const int TYPE_XML = 2;
    private const int TYPE_PDF = 3;

    /// <summary>
    /// Values of ReportItem.Status. The grids show both idle and pending as "Completed", and the
    /// run-now wait loop stops as soon as it reads running or idle.
    /// </summary>
    private const int STATUS_IDLE = 0;
    private const int STATUS_RUNNING = 1;
    private const int STATUS_CANCELLED = 2;
    private const int STATUS_PENDING = 3;

    /// <summary>
    /// Watch items of this type are left out of the per-item report grid's query.
    /// </summary>
    private const int WATCH_TYPE_INVISIBLE = (int)WatchItem.WATCH_TYPES.INVISIBLE;

    /// <summary>
    /// Passed to WatchItem.GetRegistryPath to find the registry key holding the report path, and to
    /// the WatchItem constructor.
    /// </summary>
    private const string GUI_VERSION = "8.0";

    /// <summary>
    /// Readers opened by the three loaders and closed by the matching grid DataBound handlers. Each
    /// stays open from its load until its grid has finished binding.
    /// </summary>
    protected SqlDataReader m_oStandardReportList;
    protected SqlDataReader m_oWatchItemReportList;
    protected SqlDataReader m_oFavoriteReportList;
    protected TcpipClient m_oTcpClient;
    /// <summary>
    /// Cell positions in the current grid, set by AssignColumnIndexes from the column header texts
    /// before DoAction reads ids from a row.
    /// </summary>
    private int COLUMN_WATCH_ITEM_ID;
    private int COLUMN_WATCH_ITEM_NAME;
    private int COLUMN_REPORT_ID;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }

    /// <summary>
    /// The master page, typed so its database core, utilities and error text can be used directly.
    /// Every query and message on this page goes through it.
    /// </summary>
    public new ASP.webwatchbot_master Master
    {
        get
        {
            return (ASP.webwatchbot_master)base.Master;
        }
    }

    #region Public Event Handlers

    #region Page Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        // The error text is reset at the start of each request, so any text appended later by
        // LoadRecentlyRun or DoAction belongs to this request only.
        Master.ErrorMessageText = "";
        // The master's database core has to be set up here, before any loader, action or panel
        // query uses it.
        Master.InitializeDB(null);

        // Only on the first request are the user's pending report items deleted and the per-item
        // grid bound at once. On postbacks, binding comes through the NeedDataSource handlers or
        // through DoAction.
        if (!this.IsPostBack)
        {
            RemovePendingReportItems();
            LoadWatchItemReportListGrid(true);
        }

        // The recently run panel is rebuilt on every request, postbacks included. The method
        // removes the entries it listed before, so they do not pile up.
        LoadRecentlyRun();

        // Set tab selection index
        if (Session["reportTabSelIndex"] == null)
        {
            // With no saved tab, the first tab whose grid has rows wins, checked in the order
            // standard, per-item, favorite. If no grid has rows, the strip keeps its current
            // index. Either way the index is saved so later requests restore it.
            if (gridStandardReportList.Items.Count > 0)
            {
                RadTabStrip1.SelectedIndex = 0;
                RadTabStrip1.Tabs[0].Selected = true;
            }
            else if (gridWatchItemReportList.Items.Count > 0)
            {
                // For the per-item tab, both the strip and the multipage move to index 1. The
                // other two branches mark the tab itself as selected instead.
                RadTabStrip1.SelectedIndex = 1;
                RadMultiPage1.SelectedIndex = 1;
            }
            else if (gridFavoriteReportList.Items.Count > 0)
            {
                RadTabStrip1.SelectedIndex = 2;
                RadTabStrip1.Tabs[2].Selected = true;                
            }

            Session["reportTabSelIndex"] = RadTabStrip1.SelectedIndex;
        }
        else
        {
            if (!this.IsPostBack)
            {
                // A saved -1, meaning no tab was selected when it was stored, falls back to the
                // first tab. The page view with the same index is then selected, so tab order and
                // page view order must match.
                RadTabStrip1.SelectedIndex = Convert.ToInt32(Session["reportTabSelIndex"]);
                if (RadTabStrip1.SelectedIndex == -1)
                    RadTabStrip1.SelectedIndex = 0;

                RadMultiPage1.PageViews[RadTabStrip1.SelectedIndex].Selected = true;
            }
        }
    }

    /// <summary>
    /// Deletes the current user's report items that are still flagged pending, one row at a time.
    /// With no signed-in user or no matching rows it does nothing. All ids are read and the reader
    /// is closed before the first delete runs. The first failing delete puts the database error on
    /// the page and stops, leaving the rest in place.
    /// </summary>
    private void RemovePendingReportItems()
    {
        ArrayList aReportItemIds = null;
        string sSQL;
        System.Web.Security.MembershipUser oUser = System.Web.Security.Membership.GetUser();

        if (oUser == null)
            return;

        // Single quotes in the user name are doubled so the name stays one string literal; for
        // example a'b becomes 'a''b'.
        sSQL = string.Format(@"SELECT Id
                                 FROM ReportItem
                                WHERE pending = 1
                                  AND pendingUsername = '{0}' ", oUser.UserName.Replace("'", "''"));

        SqlDataReader rs = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
        if (rs == null || !rs.HasRows)
        {
            // The reader is closed on this path too: a query that returns no rows still hands back
            // an open reader.
            if (rs != null)
                rs.Close();
            return;
        }

        aReportItemIds = new ArrayList();

        while (rs.Read())
        {
            aReportItemIds.Add(Convert.ToInt32(rs["Id"].ToString()));
        }
        rs.Close();

        if (aReportItemIds != null)
        {
            foreach (Object id in aReportItemIds)
            {
                long lReportItemId = Convert.ToInt32(id);
                string sQuery = string.Format(@"
                    DELETE FROM ReportItem
                     WHERE Id = {0}", lReportItemId);

                if (!Master.m_oDBCore.ExecuteQuery(sQuery))
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return;
                }
            }
        }
    }
    #endregion

    #region Watch Item Report Grid Event Handlers
    /// <summary>
    /// Opens a reader and keeps it in a field. The DataBound handler closes it after binding. With
    /// bRedraw false, as from NeedDataSource, the grid binds on its own. With bRedraw true it binds
    /// at once, rows or none, so the reader is closed before the next query runs. Exceptions are
    /// logged and the method still returns true.
    /// </summary>
    private bool LoadWatchItemReportListGrid(bool bRedraw)
    {
        bool bLoadSuccess = true;

        try
        {
            // Per-item reports exclude watch groups, invisible watches and the all-watch-items
            // entry. Groups and that entry belong to the standard list instead.
            string sQuery = string.Format(@"
                SELECT A.Id, A.WatchItemId, Status, A.Favorite, B.DisplayName, 
                A.[name], A.ReportType 'Type', A.DateLastRun,  
                A.DateCreated  
                FROM ReportItem A, WatchItem B  
                WHERE A.WatchItemId = B.Id 
                AND IsAWatchGroup = 0 
                AND WatchType != {0}
                AND DisplayName != '{1}' ", WATCH_TYPE_INVISIBLE, WatchItem.ALL_WATCH_ITEMS);        

            m_oWatchItemReportList = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
            // A null reader means the query failed. The database error is shown and false is
            // returned without touching the grid.
            if (m_oWatchItemReportList == null)
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return false;
            }

            gridWatchItemReportList.DataSource = m_oWatchItemReportList;

            if (bRedraw)
                gridWatchItemReportList.DataBind(); 
        }
        catch (Exception ex)
        {
            Master.m_oUtil.CaptureException(ex);
            Master.ExceptionMessageText = Master.m_oUtil.GetLogFileString(true);
        }

        return bLoadSuccess;
    }

    /// <summary>
    /// The reader is closed only here, after binding has read every row. Closing it inside the
    /// loader would leave the grid nothing to read.
    /// </summary>
    protected void gridWatchItemReportList_DataBound(object sender, System.EventArgs e)
    {
        if (m_oWatchItemReportList != null)
            m_oWatchItemReportList.Close();
    }

    /// <summary>
    /// The loader is called with false here because the grid is already binding, so only the data
    /// source is set.
    /// </summary>
    protected void gridWatchItemReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadWatchItemReportListGrid(false);
    }

    /// <summary>
    /// Replaces the numeric Type and Status cells of each data row with labels; other kinds of grid
    /// item are skipped. Values outside the constants keep their number. For example, Type 2 shows
    /// "XML", Status 3 shows "Completed", and Type 7 stays "7".
    /// </summary>
    protected void gridWatchItemReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem dataItem = e.Item as GridDataItem;

        if (dataItem != null)
        {
            int nType = Convert.ToInt32(dataItem["Type"].Text);
            switch (nType)
            {
                case TYPE_HTML:
                    dataItem["Type"].Text = "HTML";
                    break;
                case TYPE_CSV:
                    dataItem["Type"].Text = "CSV";
                    break;
                case TYPE_XML:
                    dataItem["Type"].Text = "XML";
                    break;
                case TYPE_PDF:
                    dataItem["Type"].Text = "PDF";
                    break;
            }
        }

        if (dataItem != null)
        {
            int nStatus = Convert.ToInt32(dataItem["Status"].Text);
            switch (nStatus)
            {
                case STATUS_IDLE:
                case STATUS_PENDING:
                    dataItem["Status"].Text = "Completed";
                    break;
                case STATUS_RUNNING:
                    dataItem["Status"].Text = "Running";
                    break;
                case STATUS_CANCELLED:
                    dataItem["Status"].Text = "Cancelled";
                    break;
            }
        }
    }

    /// <summary>
    /// A negative stored index passes neither check below, so no row is selected in that case.
    /// </summary>
    protected void gridWatchItemReportList_PreRender(object sender, EventArgs e)
    {
        // A stored index at or past the row count (the row is gone) clears the selection memory
        // and selects the first row. For example, with 5 rows a stored 5 or 6 selects row 0.
        if (Session["watchItemReportListSelIndex"] != null)
        {
            //If the item that was selected no longer exists, then
            //select the first row
            if (Convert.ToInt32(Session["watchItemReportListSelIndex"]) >=
                gridWatchItemReportList.MasterTableView.Items.Count)
            {
                Session["watchItemReportListSelIndex"] = null;
                if (gridWatchItemReportList.MasterTableView.Items.Count > 0)
                {
                    gridWatchItemReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["watchItemReportListSelIndex"]) >= 0 &&
                    Convert.ToInt32(Session["watchItemReportListSelIndex"]) < gridWatchItemReportList.MasterTableView.Items.Count)
                gridWatchItemReportList.MasterTableView.Items[Convert.ToInt32(Session["watchItemReportListSelIndex"])].Selected = true;
        }
        else if (gridWatchItemReportList.MasterTableView.Items.Count > 0)
        {
            gridWatchItemReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    /// <summary>
    /// Stores the clicked row's index in session so PreRender can reselect it on later requests.
    /// DoAction's delete also adjusts this stored value. SelectedItems is expected to hold the
    /// clicked row by now.
    /// </summary>
    protected void gridWatchItemReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick")
        {
            Session["watchItemReportListSelIndex"] = gridWatchItemReportList.SelectedItems[0].ItemIndex;
        }
    }    

    #endregion

    #region Standard Report Grid Event Handlers
    /// <summary>
    /// Loads reports whose watch item is a group, plus reports on the all-watch-items entry: the
    /// two sets the per-item grid leaves out. UNION drops a row that both halves return, so each
    /// report appears once. As with the per-item loader, the reader stays open until
    /// gridStandardReportList_DataBound, and caught exceptions are logged while true is still
    /// returned. A null reader returns false without setting any error text.
    /// </summary>
    private bool LoadStandardReportListGrid(bool bRedraw)
    {
        try
        {
            string sQuery = string.Format(
                @"SELECT A.Id, A.WatchItemId, A.Status, A.Favorite, B.DisplayName, A.[name], 
                    A.ReportType 'Type', A.DateLastRun, A.DateCreated
                FROM ReportItem A, WatchItem B
                WHERE A.WatchItemId = B.Id
                AND IsAWatchGroup = 1

                UNION

                SELECT A.Id, A.WatchItemId, A.Status, A.Favorite, B.DisplayName, A.[name], 
                    A.ReportType 'Type', A.DateLastRun, A.DateCreated
                FROM ReportItem A, WatchItem B
                WHERE A.WatchItemId = B.Id
                AND DisplayName = '{0}' ", WatchItem.ALL_WATCH_ITEMS);        

            m_oStandardReportList = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
            if (m_oStandardReportList == null)
            {
                return false;
            }

            gridStandardReportList.DataSource = m_oStandardReportList;

            if (bRedraw)
                gridStandardReportList.DataBind(); 
        }
        catch (Exception ex)
        {
            Master.m_oUtil.CaptureException(ex);
            Master.ExceptionMessageText = Master.m_oUtil.GetLogFileString(true);
        }

        return true;
    }

    /// <summary>
    /// Closes the reader that LoadStandardReportListGrid left open, once binding is done.
    /// </summary>
    protected void gridStandardReportList_DataBound(object sender, System.EventArgs e)
    {
        if (m_oStandardReportList != null)
            m_oStandardReportList.Close();
    }

    protected void gridStandardReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadStandardReportListGrid(false);
    }

    /// <summary>
    /// Same label mapping as the per-item grid, on the Type alias the standard query gives
    /// ReportType.
    /// </summary>
    protected void gridStandardReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem dataItem = e.Item as GridDataItem;
        if (dataItem != null)
        {
            int nType = Convert.ToInt32(dataItem["Type"].Text);
            switch (nType)
            {
                case TYPE_HTML:
                    dataItem["Type"].Text = "HTML";
                    break;
                case TYPE_CSV:
                    dataItem["Type"].Text = "CSV";
                    break;
                case TYPE_XML:
                    dataItem["Type"].Text = "XML";
                    break;
                case TYPE_PDF:
                    dataItem["Type"].Text = "PDF";
                    break;
            }
        }

        if (dataItem != null)
        {
            int nStatus = Convert.ToInt32(dataItem["Status"].Text);
            switch (nStatus)
            {
                case STATUS_IDLE:
                case STATUS_PENDING:
                    dataItem["Status"].Text = "Completed";
                    break;
                case STATUS_RUNNING:
                    dataItem["Status"].Text = "Running";
                    break;
                case STATUS_CANCELLED:
                    dataItem["Status"].Text = "Cancelled";
                    break;
            }
        }
    }

    /// <summary>
    /// Restores the row saved by gridStandardReportList_ItemCommand, or selects the first row when
    /// nothing is saved. A saved index at or past the row count is dropped: with 4 rows, a saved 4
    /// selects row 0 and clears the session key. A negative index selects nothing.
    /// </summary>
    protected void gridStandardReportList_PreRender(object sender, EventArgs e)
    {
        if (Session["standardReportListSelIndex"] != null)
        {
            //If the item that was selected no longer exists, then
            //select the first row
            if (Convert.ToInt32(Session["standardReportListSelIndex"]) >=
                gridStandardReportList.MasterTableView.Items.Count)
            {
                Session["standardReportListSelIndex"] = null;
                if (gridStandardReportList.MasterTableView.Items.Count > 0)
                {
                    gridStandardReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["standardReportListSelIndex"]) >= 0 &&
                    Convert.ToInt32(Session["standardReportListSelIndex"]) < gridStandardReportList.MasterTableView.Items.Count)
                gridStandardReportList.MasterTableView.Items[Convert.ToInt32(Session["standardReportListSelIndex"])].Selected = true;
        }
        else if (gridStandardReportList.MasterTableView.Items.Count > 0)
        {
            gridStandardReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    /// <summary>
    /// Records the clicked row for gridStandardReportList_PreRender to restore.
    /// </summary>
    protected void gridStandardReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick")
        {
            Session["standardReportListSelIndex"] = gridStandardReportList.SelectedItems[0].ItemIndex;
        }
    }
    #endregion

    #region Favorite Report Grid Event Handlers
    /// <summary>
    /// Loads every report marked Favorite = 1, whatever its watch item type. This query keeps the
    /// column name ReportType instead of aliasing it to Type, so the favorite row handler reads the
    /// ReportType cell.
    /// </summary>
    private bool LoadFavoriteReportListGrid(bool bRedraw)
    {
        try
        {
            string sQuery =
                "SELECT A.Id, A.WatchItemId, Status, B.DisplayName, A.[name], A.ReportType, A.DateLastRun, A.DateCreated " +
                "FROM ReportItem A, WatchItem B " +
                "WHERE A.WatchItemId = B.Id " +
                "AND Favorite = 1 ";

            m_oFavoriteReportList = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
            if (m_oFavoriteReportList == null)
            {
                return false;
            }

            gridFavoriteReportList.DataSource = m_oFavoriteReportList;

            if (bRedraw)
                gridFavoriteReportList.DataBind(); 
        }
        catch (Exception ex)
        {
            Master.m_oUtil.CaptureException(ex);
            Master.ExceptionMessageText = Master.m_oUtil.GetLogFileString(true);
        }

        return true;
    }

    protected void gridFavoriteReportList_DataBound(object sender, System.EventArgs e)
    {
        if (m_oFavoriteReportList != null)
            m_oFavoriteReportList.Close();
    }

    protected void gridFavoriteReportList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadFavoriteReportListGrid(false);
    }

    protected void gridFavoriteReportList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem dataItem = e.Item as GridDataItem;
        if (dataItem != null)
        {
            // The cell is ReportType here, not Type, to match the favorite query's column name.
            int nType = Convert.ToInt32(dataItem["ReportType"].Text);
            switch (nType)
            {
                case TYPE_HTML:
                    dataItem["ReportType"].Text = "HTML";
                    break;
                case TYPE_CSV:
                    dataItem["ReportType"].Text = "CSV";
                    break;
                case TYPE_XML:
                    dataItem["ReportType"].Text = "XML";
                    break;
                case TYPE_PDF:
                    dataItem["ReportType"].Text = "PDF";
                    break;
            }
        }

        if (dataItem != null)
        {
            int nStatus = Convert.ToInt32(dataItem["Status"].Text);
            switch (nStatus)
            {
                case STATUS_IDLE:
                case STATUS_PENDING:
                    dataItem["Status"].Text = "Completed";
                    break;
                case STATUS_RUNNING:
                    dataItem["Status"].Text = "Running";
                    break;
                case STATUS_CANCELLED:
                    dataItem["Status"].Text = "Cancelled";
                    break;
            }
        }
    }

    protected void gridFavoriteReportList_PreRender(object sender, EventArgs e)
    {
        // Same restore rules as the other two grids, using favoriteReportListSelIndex.
        if (Session["favoriteReportListSelIndex"] != null)
        {
            //If the item that was selected no longer exists, then
            //select the first row
            if (Convert.ToInt32(Session["favoriteReportListSelIndex"]) >=
                gridFavoriteReportList.MasterTableView.Items.Count)
            {
                Session["favoriteReportListSelIndex"] = null;
                if (gridFavoriteReportList.MasterTableView.Items.Count > 0)
                {
                    gridFavoriteReportList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["favoriteReportListSelIndex"]) >= 0 &&
                    Convert.ToInt32(Session["favoriteReportListSelIndex"]) < gridFavoriteReportList.MasterTableView.Items.Count)
                gridFavoriteReportList.MasterTableView.Items[Convert.ToInt32(Session["favoriteReportListSelIndex"])].Selected = true;
        }
        else if (gridFavoriteReportList.MasterTableView.Items.Count > 0)
        {
            gridFavoriteReportList.MasterTableView.Items[0].Selected = true;
        }
    }

    protected void gridFavoriteReportList_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick")
        {
            Session["favoriteReportListSelIndex"] = gridFavoriteReportList.SelectedItems[0].ItemIndex;
        }
    }
    #endregion

    #region Toolbar Methods
    /// <summary>
    /// The button's CommandName goes straight to DoAction, so it must match one of DoAction's case
    /// labels: RunNow, DeleteReport, Properties, ViewReport, Refresh or New Report.
    /// </summary>
    protected void toolbarManager_OnClick(object sender, RadToolbarClickEventArgs e)
    {
        DoAction(e.Button.CommandName);
    }
    #endregion

    #region Main Action Method
    /// <summary>
    /// Carries out one report action on the grid of the selected tab. With no selected row and any
    /// action except New Report, it selects the first row and returns false, so the first click
    /// only picks a row. It returns false when a step fails and true otherwise. The redirecting
    /// actions end the response instead of returning.
    /// </summary>
    private bool DoAction(string sAction)
    {
        long lWatchItemId = 0;
        long lReportItemId = 0;
        string sQuery;
        RadGrid currentGrid = null;
        bool bSuccessful = true;

        // Saved before any early return, so the current tab survives both the postback and the
        // redirects below.
        Session["reportTabSelIndex"] = RadTabStrip1.SelectedIndex;
        Session["tabReportPropertiesSelIndex"] = null;

        // Multipage indexes 0, 1 and 2 map to the standard, per-item and favorite grids, the same
        // order Page_Load uses for the tabs.
        switch (RadMultiPage1.SelectedIndex)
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

        AssignColumnIndexes(currentGrid);

        // For example, Delete clicked on a grid of 3 rows with none selected selects row 0 and
        // deletes nothing. An empty grid just returns false.
        if (currentGrid.SelectedItems.Count <= 0 &&
            sAction != "New Report")
        {
            if (currentGrid.Items.Count == 0)
                return false;

            currentGrid.Items[0].Selected = true;
            return false;
        }

        // Only these four actions read ids from the selected row, at the positions
        // AssignColumnIndexes found; New Report and Refresh keep both ids at 0. A parse error or a
        // WatchItem constructor error is shown as exception text, and the action still goes on
        // with whatever ids were read before it.
        switch (sAction)
        {
            case "RunNow":
            case "DeleteReport":
            case "Properties":
            case "ViewReport":
                try
                {
                    lWatchItemId =
                        Convert.ToInt32(((TableRow)currentGrid.SelectedItems[0]).Cells[COLUMN_WATCH_ITEM_ID].Text);
                    lReportItemId =
                        Convert.ToInt32(((TableRow)currentGrid.SelectedItems[0]).Cells[COLUMN_REPORT_ID].Text);
                    WatchItem oWatchItem =
                        new WatchItem(Master.m_oDBCore,
                                        Master.m_oUtil,
                                        lWatchItemId,
                                        GUI_VERSION);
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
                // A new client is made for each run request; SendTcpMessage connects it.
                m_oTcpClient = new TcpipClient(Master.m_oUtil);
                if (!SendTcpMessage("WWB_C_RUN_REPORT", lReportItemId))
                {
                    Master.ErrorMessageText =
                        "A connection to the WebWatchBot server could not be established.  Please try your request again or contact your system administrator.<br><br>";

                    if (Master.m_oUtil.ShowErrorMessages)
                        Master.ErrorMessageText += Master.m_oUtil.GetLogFileString(true);

                    // The socket is closed here on failure, because SendTcpMessage closes it only
                    // after a successful send.
                    m_oTcpClient.CloseSocket();

                    return false;
                }
                else
                {
                    // The grids are rebound before the wait below, so they show the statuses read
                    // at this point.
                    LoadWatchItemReportListGrid(true);
                    LoadStandardReportListGrid(true);
                    LoadFavoriteReportListGrid(true);

                    // Polls the report's status about once a second. Idle ends the loop on the
                    // first read without sleeping, and running breaks at once. Pending or
                    // cancelled sleeps on each pass until the counter check is true. That check
                    // compares 0 through 5 before incrementing, so there are at most six reads and
                    // about six seconds of sleep.
                    int nTimeoutCounter = 0;
                    int nStatus = STATUS_PENDING;
                    do
                    {
                        sQuery = string.Format(@"SELECT Status
                            FROM ReportItem
                           WHERE Id = {0} ", lReportItemId);

                        SqlDataReader oRs = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
                        if (oRs == null)
                        {
                            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                            return false;
                        }
                        // No row for the id ends the action with the database error text.
                        if (!oRs.Read())
                        {
                            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                            return false;
                        }

                        nStatus = Convert.ToInt32(oRs["Status"]);
                        oRs.Close();

                        if (nStatus != STATUS_RUNNING &&
                            nStatus != STATUS_IDLE)
                        {
                            System.Threading.Thread.Sleep(1000);
                        }

                        //Break if the status is 'Running' or the wait has timed out
                        if (nStatus == STATUS_RUNNING ||
                            nTimeoutCounter++ >= 5)
                            break;
                    }
                    while (nStatus != STATUS_IDLE);
                }

                break;
            // Both ids are still 0 at this point, so the redirect goes to
            // NewSelection.aspx?WatchItemId=0&ReportItemId=0&new=true.
            case "New Report":
                Response.Redirect(string.Format("~/Reports/NewSelection.aspx?WatchItemId={0}&ReportItemId={1}&new=true",
                                  lWatchItemId,
                                  lReportItemId));
                break;
            case "Properties":
                // The schedule is hidden for reports on a watch group or on the all-watch-items
                // entry. The choice travels as ss=True or ss=False, from bool.ToString.
                bool bShowSchedule = true;

                //If this is an 'All Watch Items' group don't show the schedule
                string sSQL = string.Format(@"SELECT IsAWatchGroup, DisplayName 
                            FROM WatchItem
                           WHERE Id = {0} ", lWatchItemId);

                SqlDataReader rs = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
                if (rs == null)
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                if (!rs.Read())
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    rs.Close();
                    return false;
                }

                // IsAWatchGroup is compared as text, so only a value that reads exactly "1" counts
                // as a group here.
                if (rs["IsAWatchGroup"].ToString() == "1" ||
                    rs["DisplayName"].ToString() == WatchItem.ALL_WATCH_ITEMS)
                    bShowSchedule = false;
                rs.Close();

                // Response.Redirect with one argument ends the response, so the break after it is
                // not reached.
                Response.Redirect(string.Format("~/Reports/Properties.aspx?WatchItemId={0}&ReportItemId={1}&new=false&ss={2}",
                                  lWatchItemId, lReportItemId, bShowSchedule.ToString()));
                break;
            case "DeleteReport":
                // Deletes the report item and then its ReportXref rows, as two separate
                // statements. If the second fails, the report item is already gone and the error
                // is shown.
                sQuery = string.Format(@"
                    DELETE FROM ReportItem
                     WHERE Id = {0}
                    ", lReportItemId);

                if (!Master.m_oDBCore.ExecuteQuery(sQuery))
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                sQuery = string.Format(@"
                    DELETE FROM ReportXref
                     WHERE ReportItemId = {0}
                    ", lReportItemId);

                if (!Master.m_oDBCore.ExecuteQuery(sQuery))
                {
                    Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                    return false;
                }

                // Only the per-item grid's saved index moves back one, and only when it is above
                // 1: a saved 3 becomes 2, while 0 and 1 stay as they are. An index left past the
                // end is handled later by PreRender, which falls back to the first row.
                if (Session["watchItemReportListSelIndex"] != null &&
                    Convert.ToInt32(Session["watchItemReportListSelIndex"]) > 1)
                {
                    Session["watchItemReportListSelIndex"] =
                        Convert.ToInt32(Session["watchItemReportListSelIndex"]) - 1;
                }

                LoadWatchItemReportListGrid(true);
                LoadStandardReportListGrid(true);
                LoadFavoriteReportListGrid(true);
                break;
            case "ViewReport":
                // A null name, from a missing row, a failed registry read, an empty path or an
                // unknown type, writes nothing. Otherwise a script opening the output in a window
                // named ViewLastOutput goes into the response.
                string sWebReportFilename = GetReportWebFilename(lReportItemId);

                if (sWebReportFilename != null)
                {
                    sQuery = string.Format("<script>window.open('{0}', 'ViewLastOutput', '');</script>", sWebReportFilename);
                    Response.Write(sQuery);
                }
                break;
            case "Refresh":
                // Rebinds all three grids with fresh readers, each closed again by its DataBound
                // handler.
                LoadWatchItemReportListGrid(true);
                LoadStandardReportListGrid(true);
                LoadFavoriteReportListGrid(true);
                break;
        }

        return bSuccessful;
    }

    /// <summary>
    /// Finds the positions of the Id, WatchItemId and Watch Item Name columns by header text. A
    /// header that is not found leaves its field at the previous value, which is 0 on a new page
    /// instance, so DoAction would read the first cell for it.
    /// </summary>
    private void AssignColumnIndexes(RadGrid currentGrid)
    {
        //Initialize column indexes
        GridColumn oViewColumn;

        foreach (GridColumn oColumn in currentGrid.MasterTableView.Columns)
        {
            oViewColumn = oColumn;
            if (oViewColumn.HeaderText == "Id")
                COLUMN_REPORT_ID = oViewColumn.OrderIndex;

            if (oViewColumn.HeaderText == "WatchItemId")
                COLUMN_WATCH_ITEM_ID = oViewColumn.OrderIndex;

            if (oViewColumn.HeaderText == "Watch Item Name")
                COLUMN_WATCH_ITEM_NAME = oViewColumn.OrderIndex;
        }
    }

    #endregion

    #region Communication with WebWatchBot Service
    /// <summary>
    /// Connects, sends the message with the report id, and closes the socket on success. Each
    /// failure is logged with CaptureError and returns false, leaving the socket for the caller to
    /// close. DoAction then adds the log text to the page when error display is on.
    /// </summary>
    private bool SendTcpMessage(string sMessage, long lReportItemId)
    {
        //Connect to the server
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
    #endregion

    #region Misc.
    /// <summary>
    /// Builds the web address of a report's last output. It takes the REPORTS_VIRTUAL_PATH registry
    /// value under the version's General key, adds a slash, then display name, watch item id and
    /// report name joined by hyphens, then the type's extension. For example, path /reports, watch
    /// item 42 named Shop and report Daily of type 0 give /reports/Shop-42-Daily.html, when
    /// GetSafeFilename leaves those names unchanged. Returns null when the row is missing, the
    /// registry read fails, the path is empty or the type is unknown.
    /// </summary>
    protected string GetReportWebFilename(long lReportItemId)
    {
        string sVirtualPath = null;
        SqlDataReader rs;
        string sFilename;
        string sWebFilename = null;
        Util oUtil = new Util();
        ExRegistry oRegistry = new ExRegistry(oUtil);

        string sQuery = string.Format(@"SELECT B.Id As ReportItemId, B.WatchItemId, B.[name], A.DisplayName, B.ReportType
                            FROM WatchItem A, ReportItem B
                           WHERE B.Id = {0} 
                             AND A.Id = B.WatchItemId ", lReportItemId);

        rs = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
        if (rs == null || !rs.Read())
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return null;
        }

        // A failed registry read returns null without adding a message, while an empty value below
        // does add one.
        if (!oRegistry.GetHKLMValueString(string.Format("{0}General", WatchItem.GetRegistryPath(GUI_VERSION)),
                                          "REPORTS_VIRTUAL_PATH", ref sVirtualPath))
            return null;

        if (sVirtualPath == null || sVirtualPath == "")
        {
            Master.ErrorMessageText +=
                "\"Report Virtual Path\" has not been set.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return null;
        }

        sFilename = string.Format("{0}-{1}-{2}",
                                    oUtil.GetSafeFilename(rs["DisplayName"].ToString(), false),
                                    rs["WatchItemId"].ToString(),
                                    oUtil.GetSafeFilename(rs["name"].ToString(), false));

        switch (Convert.ToInt32(rs["ReportType"].ToString()))
        {
            case TYPE_HTML:
                sWebFilename = string.Format("{0}/{1}.html", sVirtualPath, sFilename);
                break;
            case TYPE_CSV:
                sWebFilename = string.Format("{0}/{1}.csv", sVirtualPath, sFilename);
                break;
            case TYPE_XML:
                sWebFilename = string.Format("{0}/{1}.xml", sVirtualPath, sFilename);
                break;
            case TYPE_PDF:
                sWebFilename = string.Format("{0}/{1}.pdf", sVirtualPath, sFilename);
                break;
        }

        rs.Close();

        return sWebFilename;
    }

    /// <summary>
    /// Rebuilds the Recently Run panel. It removes the old entries, adds a bold separator banner,
    /// then adds one link for each of the 20 reports with the latest DateLastRun, newest first.
    /// Each link calls the client function ViewReportWindow with a URL built the same way as in
    /// GetReportWebFilename. Without a usable report path, only the banner is shown and a message
    /// is appended.
    /// </summary>
    protected void LoadRecentlyRun()
    {
        string sVirtualPath = null;
        SqlDataReader rs;
        string sFilename;
        string sWebFilename = null;
        String sConfigurePath = WatchItem.GetRegistryPath(GUI_VERSION);
        ExRegistry oRegistry = new ExRegistry(Master.m_oUtil);

        RadPanelItem panelReportsRecentlyRun;

        //Remove the previously listed reports
        panelReportsRecentlyRun = (RadPanelItem)RadPanelbar1.FindItemByText("Recently Run");
        // Removing from the last index down keeps the remaining indexes valid while the list
        // shrinks.
        for (int i = panelReportsRecentlyRun.Items.Count - 1; i >= 0; i--)
        {
            panelReportsRecentlyRun.Items.RemoveAt(i);
        }        

        // The banner is added before the path checks, so it appears even when no reports can be
        // listed.
        RadPanelItem banner = new RadPanelItem("Click on a report below to view last output");
        banner.Font.Bold = true;
        banner.IsSeparator = true;
        panelReportsRecentlyRun.Items.Add(banner);

        if (!oRegistry.GetHKLMValueString(string.Format("{0}General", sConfigurePath),
                                 "REPORTS_VIRTUAL_PATH", ref sVirtualPath))
        {
            Master.ErrorMessageText +=
                "\"Report Virtual Path\" has not been set or cannot be accessed.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return;
        }

        if (sVirtualPath == null || sVirtualPath == "")
        {
            Master.ErrorMessageText +=
                "\"Report Virtual Path\" has not been set.  Ask your administrator to configure this setting to view reports through the web GUI.";
            return;
        }

        string sQuery = string.Format(@"SELECT top 20 B.Id As ReportItemId, B.WatchItemId, B.[name], A.DisplayName, B.ReportType, B.DateLastRun
                            FROM WatchItem A, ReportItem B
                           WHERE A.Id = B.WatchItemId
                             AND B.DateLastRun > '01/01/1900'
                           ORDER BY B.DateLastRun DESC ");

        rs = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);
        if (rs == null)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        while (rs.Read())
        {
            sFilename = string.Format("{0}-{1}-{2}",
                                    Master.m_oUtil.GetSafeFilename(rs["DisplayName"].ToString(), false),
                                    rs["WatchItemId"].ToString(),
                                    Master.m_oUtil.GetSafeFilename(rs["name"].ToString(), false));

            switch (Convert.ToInt32(rs["ReportType"].ToString()))
            {
                case TYPE_HTML:
                    sWebFilename = string.Format("{0}/{1}.html", sVirtualPath, sFilename);
                    break;
                case TYPE_CSV:
                    sWebFilename = string.Format("{0}/{1}.csv", sVirtualPath, sFilename);
                    break;
                case TYPE_XML:
                    sWebFilename = string.Format("{0}/{1}.xml", sVirtualPath, sFilename);
                    break;
                case TYPE_PDF:
                    sWebFilename = string.Format("{0}/{1}.pdf", sVirtualPath, sFilename);
                    break;
            }

            // The link text is the report name. The tooltip reads like Daily (Shop, Last Run:...)
            // with the row's DateLastRun.
            RadPanelItem panelItem = new RadPanelItem(rs["name"].ToString(), string.Format("Javascript:ViewReportWindow('{0}')", sWebFilename));
            panelItem.ToolTip = string.Format("{0} ({1}, Last Run:{2})", rs["name"], rs["DisplayName"].ToString(), rs["DateLastRun"]);
            panelReportsRecentlyRun.Items.Add(panelItem);
        }

        rs.Close();
    }
    #endregion

    /// <summary>
    /// Maps panel item texts to DoAction names, for example Delete to DeleteReport and Run to
    /// RunNow. Any other text does nothing.
    /// </summary>
    protected void RadPanelbar1_ItemClick(object sender, Telerik.WebControls.RadPanelbarEventArgs e)
    {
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

    /// <summary>
    /// Keeps the per-item grid grouped by watch item name: an ungroup whose first group field is
    /// DisplayName is cancelled, while other grouping changes go through.
    /// </summary>
    protected void gridWatchItemReportList_GroupsChanging(object source, Telerik.WebControls.GridGroupsChangingEventArgs e)
    {
        if (e.Action == GridGroupsChangingAction.Ungroup && e.Expression.GroupByFields[0].FieldName == "DisplayName")
            e.Canceled = true;
    }

    #endregion
}
