/*
 * Runs the watch configuration manager page, where a tree of type, status, group and transaction
 * filters chooses which watch items the grid lists. The toolbar applies actions to the selected
 * row. On the first load, Page_Load removes the user's pending items and builds the tree.
 * LoadWatchListGrid then turns the selected node into SQL and hands an open reader to the grid,
 * and gridWatchList_DataBound closes it. ItemDataBound rewrites cells into display text that
 * DoAction later compares against, after AssignColumnIndexes maps the column positions. The
 * session keeps the clicked node and row across requests, and SendTcpMessage relays changes to the
 * WebWatchBot server.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.WebControls;
using RadTreeNode = Telerik.Web.UI.RadTreeNode;
using RadTreeNodeEventArgs = Telerik.Web.UI.RadTreeNodeEventArgs;
using System.IO;
using MelneTro.WebWatchBotObjects;
using PelvoTro;

public partial class Watch_Configuration_Manager : System.Web.UI.Page
{
    /// <summary>
    /// Created fresh by DoAction's first switch for row and group actions. SendTcpMessage
    /// dereferences it, so any action that sends a message must pass through that switch first.
    /// </summary>
    protected TcpipClient m_oTcpClient;
    /// <summary>
    /// Open reader shared between LoadWatchListGrid, which assigns it as the grid's data source,
    /// and gridWatchList_DataBound, which closes it once binding finishes.
    /// </summary>
    protected SqlDataReader m_oWatchList;
    /// <summary>
    /// Emptied at each LoadTreeCtrl run. The group and transaction tree nodes are built directly
    /// from data readers, not from this set or m_oTransactions.
    /// </summary>
    protected DataSet m_oWatchGroups = new System.Data.DataSet();
    protected DataSet m_oTransactions = new System.Data.DataSet();
    /// <summary>
    /// Read by gridWatchList_PreRender to decide whether to auto-select the first row, and reset to
    /// false at the end of each PreRender.
    /// </summary>
    private bool m_bIsSelected = false;
    private int COLUMN_WATCH_ITEM_ID = -1;
    private int COLUMN_ALARM_STATUS = -1;
    private int COLUMN_ACTION = -1;
    private int COLUMN_WATCH_TYPE = -1;
    private int COLUMN_TRANSACTION_EXCLUSIVE = -1;
    private int COLUMN_WATCH_ITEM_NAME = -1;


    # region Page Events

    /// <summary>
    /// The master page's database core is initialised on every request, before any query in this
    /// page runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Initialize the DB connection
        ((WebWatchBot)this.Master).InitializeDB(null);

        // Cleanup and tree building happen only on the first GET. On postbacks the tree's nodes
        // come back from view state, and the grid reloads through NeedDataSource or the action
        // handlers.
        if (IsPostBack == false)
        {
            // Runs before LoadTreeCtrl, so the first grid load can no longer see the current
            // user's pending items.
            RemovePendingWatchItems();
            LoadTreeCtrl();
        }

        // Make sure the height of the Watch List panel matches the Radgrid
        RadPaneWatchList.Height = gridWatchList.Height;

    }

    /// <summary>
    /// Deletes watch items left with pending = 1 for the logged-in user, along with their
    /// transaction rows. It stops at the first failure and leaves the rest for a later first load.
    /// </summary>
    private void RemovePendingWatchItems()
    {
        ArrayList arrPendingWatchItemIds = null;

        // Find all pending WatchItems.  These where orphaned by an improper cancel during creation
        MembershipUser oCurrentUser = Membership.GetUser();

        // Anonymous requests have no user name to match pendingUsername against, so nothing is
        // removed.
        if (oCurrentUser == null)
        {
            return;
        }

        // The user name is passed through EscapeSqlText, so a quote in a name becomes two quotes
        // inside the literal rather than ending it.
        string sqlStatement = string.Format(
                                @"SELECT Id " +
                                "  FROM WatchItem " +
                                " WHERE pending = 1 " +
                                "   AND pendingUsername = '{0}' ",
                                EscapeSqlText(oCurrentUser.UserName));

        SqlDataReader oDataReader = ((WebWatchBot)this.Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sqlStatement);

        // A null reader means the query failed. Unlike the later steps, this is not reported
        // through ErrorMessageText.
        if (oDataReader == null)
        {
            return;
        }

        // Find out if any WatchItems are available
        if (oDataReader.HasRows == false)
        {
            oDataReader.Close();
            return;
        }

        arrPendingWatchItemIds = new ArrayList();

        while (oDataReader.Read())
        {
            arrPendingWatchItemIds.Add(Convert.ToInt32(oDataReader["Id"].ToString()));
        }

        // The ids are all collected and the reader closed before any delete starts, so no delete
        // runs while this reader is still open.
        oDataReader.Close();

        if (arrPendingWatchItemIds != null)
        {
            foreach (object nWatchItemId in arrPendingWatchItemIds)
            {
                // The id was stored as an int by the read loop and is widened to long to fit the
                // WatchItem constructor and the id-based SQL.
                long lWatchItemId = Convert.ToInt32(nWatchItemId);
                
                WatchItem oWatchItem = new WatchItem(((WebWatchBot)this.Master).m_oDBCore, ((WebWatchBot)this.Master).m_oUtil, 
                    lWatchItemId, "8.0");
  
                // A failed delete sets the page error text and returns. Items later in the list
                // stay pending, and their transaction rows stay in place.
                if (oWatchItem.DeleteWatchItem() == false)
                {
                    ((WebWatchBot)this.Master).ErrorMessageText = oWatchItem.LastError;
                    return;
                }

                // Remove transaction records if they exist
                sqlStatement = string.Format(
                    @"DELETE FROM TransactionsXref " + 
                    "WHERE TransactionId = (SELECT TransactionId FROM Transactions WHERE WatchItemId = {0})",
                    lWatchItemId);

                // Runs the TransactionsXref delete. When the item owns no Transactions row, the
                // subquery yields NULL, no Xref row matches, and the call still succeeds.
                if (((WebWatchBot)this.Master).m_oDBCore.ExecuteQuery(sqlStatement) == false)
                {
                    ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
                    return;
                }

                // Remove transaction entries
                sqlStatement = string.Format(
                    @"DELETE FROM Transactions " + 
                     "WHERE WatchItemId = {0}",
                    lWatchItemId);

                // The Transactions row is deleted after its Xref rows, because the Xref delete
                // finds its TransactionId through this row. Deleting this row first would leave
                // the Xref rows unmatched.
                if (((WebWatchBot)this.Master).m_oDBCore.ExecuteQuery(sqlStatement) == false)
                {
                    ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
                    return;
                }
            }

        }

    }
    #endregion

    #region WatchListCtrl functions
    /// <summary>
    /// Builds the watch list query from the selected tree node and binds it to the grid. A type
    /// node adds a WatchType filter and a status node adds an activity or alarm filter. A child of
    /// "Groups" or "Transactions" replaces the whole query. Returns false only when the query gives
    /// no reader.
    /// </summary>
    private bool LoadWatchListGrid(bool bRedraw)
    {
        string sqlStatement;
        int nWatchType = -1;
        int nWatchStatus = -1;
        RadTreeNode oNode = null;

        // Check to make sure that the selected node on the tree view is not a group heading
		// We're using the node type to group the gui tree view.  These are not real nodes in the 
		// tree, just a method of grouping the real nodes in our tree
        if (treeManager.SelectedNode != null)
        {
            if (treeManager.SelectedNode.Text != null)
            {
                // The node text is tried as a watch type name first. If it is a type, the status
                // lookup below is skipped.
                nWatchType = (int)WatchItem.GetWatchTypeByName(treeManager.SelectedNode.Text);

                // Heading nodes and the Transaction type are not real filters. The selection moves
                // to "All" and nWatchType becomes -1, so the status lookup then runs against the
                // "All" node's text.
                if (nWatchType == (int)WatchItem.WATCH_TYPES.TRANSACTION ||
                    treeManager.SelectedNode.Text == "Filters: Status" ||
                    treeManager.SelectedNode.Text == "Filters: Type" ||
                    treeManager.SelectedNode.Text == "Application" || 
                    treeManager.SelectedNode.Text == "System" || 
                    treeManager.SelectedNode.Text == "Network" || 
                    treeManager.SelectedNode.Text == "Groups")
                {
                    nWatchType = -1;
                    oNode = treeManager.FindNodeByText("All");
                    treeManager.ClearSelectedNodes();
                    oNode.Selected = true;
                }

                // Only when nWatchType is still -1, from either a non-type name or the reset
                // above, is the node text tried as a status name.
                if (nWatchType == -1)
                {
                    nWatchStatus = (int)WatchItem.GetWatchStatusByName(treeManager.SelectedNode.Text);
                }
            }

        }

        // Exclude network test
        sqlStatement = @"SELECT A.Id, B.AlarmStatusCurrent 'Alarm Status', A.DisplayName 'Watch Item Name', A.WatchURL, A.WatchType, " +
            "[interval], intervalUOM, B.IsRunning, A.WatchActive, B.TotalCount, A.TransactionExclusive, A.IsATransaction " +
            "FROM WatchItem A, WatchItemStats B " +
            "WHERE A.Id = B.WatchItemId " +
            "AND A.WatchType <> " + (int)WatchItem.WATCH_TYPES.INVISIBLE + " " +
            "AND A.TransactionExclusive <> 1 " +
            "AND pending <> 1 ";

        // For example, selecting a type node whose enum value is 3 appends " AND A.WatchType = 3 "
        // to the base query.
        if (nWatchType != -1)
        {
            string sqlAppend = string.Format(
			" AND A.WatchType = {0} ", 
			nWatchType);

            sqlStatement += sqlAppend;
        }

        // ACTIVE and SUSPENDED test the WatchActive flag. UP and DOWN test the current alarm
        // status, where 1 means up and 0 means down. Any other status value adds no filter.
        switch (nWatchStatus)
        {
            case (int)WatchItem.WATCH_STATUS.ACTIVE:
                sqlStatement += " AND A.WatchActive <> 0 ";
                break;
            case (int)WatchItem.WATCH_STATUS.SUSPENDED:
                sqlStatement += " AND A.WatchActive = 0 ";
                break;
            case (int)WatchItem.WATCH_STATUS.UP:
                sqlStatement += " AND B.AlarmStatusCurrent = 1 ";
                break;
            case (int)WatchItem.WATCH_STATUS.DOWN:
                sqlStatement += " AND B.AlarmStatusCurrent = 0 ";
                break;
        }

        // Group and transaction nodes are recognised only after both lookups fail and the node has
        // a parent. Their queries replace the base query entirely, so its pending and
        // transaction-exclusive filters do not apply here.
        if (nWatchType == -1 && 
            nWatchStatus == -1 &&
            treeManager.SelectedNode != null)
        {

            // Check to see if this is a group's node
            if (treeManager.SelectedNode.ParentNode != null)
            {
                if (treeManager.SelectedNode.ParentNode.Text == "Groups")
                {
                    // Joins through WatchGroupXref to list the members of the group whose display
                    // name equals the node text. Only invisible items are excluded.
                    sqlStatement = "SELECT A.Id, " +
                        "B.AlarmStatusCurrent 'Alarm Status', " +
                        "A.DisplayName 'Watch Item Name', " +
                        "A.WatchURL, " +
                        "A.WatchType, " +
                        "[interval], " +
                        "intervalUOM, " +
                        "B.IsRunning, " +
                        "A.WatchActive, " +
                        "B.TotalCount, " +
                        "A.TransactionExclusive, " +
                        "A.IsATransaction " +
                        "FROM WatchItem A, WatchItemStats B, WatchGroup C, WatchGroupXref D " +
                        "WHERE A.Id = B.WatchItemId " +
                        "AND A.Id = D.WatchItemId " +
                        "AND C.DisplayName = '" + EscapeSqlText(treeManager.SelectedNode.Text) + "'" +
                        "AND C.WatchGroupId = D.WatchGroupId " +
                        "AND A.WatchType <> " + (int)WatchItem.WATCH_TYPES.INVISIBLE;
                }
                else if (treeManager.SelectedNode.ParentNode.Text == "Transactions")
                {
                    // Lists the transaction's steps from TransactionsXref plus the items whose
                    // TransactionId points at the transaction itself. Rows named ALL_WATCH_ITEMS
                    // are dropped. Rows with IsATransaction set come first, then rows by one plus
                    // the value dbo.TransactionStepExecutionOrder returns, exposed as the Order
                    // column.
                    sqlStatement = string.Format(
                       @"SELECT A.Id, B.AlarmStatusCurrent 'Alarm Status', dbo.TransactionStepExecutionOrder(A.Id)+1 'Order', A.DisplayName 'Watch Item Name', A.WatchURL, A.WatchType, [interval], 
                       intervalUOM, B.IsRunning, A.WatchActive, B.TotalCount, A.TransactionExclusive, 
                       A.IsATransaction  
                       FROM WatchItem A , WatchItemStats B 
                       WHERE A.Id = B.WatchItemId 
                       AND A.Id IN 
                       (  SELECT A.Id  
                       FROM WatchItem A 
                       WHERE A.DisplayName <> '{2}'  
                       AND A.Id IN 
                       (  SELECT C.WatchItemId  FROM WatchItem A, Transactions B, TransactionsXref C  WHERE A.TransactionId = B.TransactionId  AND C.TransactionId = B.TransactionId                     AND B.DisplayName = '{0}' )                 or A.Id IN                 (                     SELECT A.Id                     FROM WatchItem A, Transactions B                     WHERE A.TransactionId = B.TransactionId                     AND B.DisplayName = '{1}'	                ) ) ORDER BY A.IsATransaction DESC, [Order]      ",
                          EscapeSqlText(treeManager.SelectedNode.Text), 
                          EscapeSqlText(treeManager.SelectedNode.Text),
                          WatchItem.ALL_WATCH_ITEMS);
                }
            }
        }

        // The reader stays open after this method returns and is closed in
        // gridWatchList_DataBound.
        m_oWatchList = ((WebWatchBot)this.Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sqlStatement);

        if (m_oWatchList == null)
        {
            ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
            return false;
        }

        // The data source is set even when bRedraw is false. In that case the grid is inside its
        // own NeedDataSource request and binds the reader itself.
        gridWatchList.DataSource = m_oWatchList;

        try
        {
            // DataBind is called only for explicit reloads from the tree, the toolbar or
            // LoadTreeCtrl. An exception here is logged and shown, but the method still returns
            // true.
            if (bRedraw == true)
            {
                gridWatchList.DataBind();
            }
        }
        catch (Exception oException)
        {
            ((WebWatchBot)this.Master).m_oUtil.CaptureException(oException);
            ((WebWatchBot)this.Master).ExceptionMessageText = ((WebWatchBot)this.Master).m_oUtil.GetLogFileString(true);
        }

        return true;
    }


    /// <summary>
    /// Loads tree control to default state - used to load user groups
    /// </summary>
    /// <param name="bRedraw">Rebuilds the Groups and Transactions nodes when true</param>
    /// <returns>Returns true of false</returns>
    private bool LoadTreeCtrl(bool bRedraw = false)
    {
        // Find the Group's node in our tree
        RadTreeNode gridWatchGroupFilter = treeManager.Nodes.FindNodeByText("Groups");
     
        // Group children are rebuilt only if a "Groups" node is found in the tree's node
        // collection. Without it the group part is skipped and the transaction part still runs.
        if (gridWatchGroupFilter != null)
        {
            if (bRedraw == true)
            {
                // Node already exists get a fresh copy and remove it from the tree view
                gridWatchGroupFilter.Remove();
                // On redraw the old node and its children are removed and a bare "Groups" node is
                // added to the root collection. Groups deleted since the last build therefore
                // disappear.
                RadTreeNode groupNode = new RadTreeNode("Groups");
                treeManager.Nodes.Add(groupNode);
                gridWatchGroupFilter = groupNode;
            }

            // We're going to create a collection of WatchGroups, one per user
            if (m_oWatchGroups != null)
            {
                m_oWatchGroups.Clear();
            }

            // Find all Watch Groups that are available
            string sqlStatement = @"SELECT DisplayName 'Watch Item Name' " +
                  "  FROM WatchGroup " +
                  " WHERE visible = 1 " +
                  " ORDER BY DisplayOrder DESC";

            SqlDataReader oDataReader = ((WebWatchBot)this.Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sqlStatement);

            // A null reader leaves the "Groups" node with no children and reports no error.
            if (oDataReader != null)
            {
                // Loop through the Watch Groups and add their nodes
                while (oDataReader.Read())
                {
                    // Each child node carries only the group's display name. LoadWatchListGrid and
                    // DoAction later find the group again by matching this text.
                    RadTreeNode groupNode = new RadTreeNode(oDataReader["Watch Item Name"].ToString());
                    gridWatchGroupFilter.Nodes.Add(groupNode);

                }

                oDataReader.Close();
            }

            gridWatchGroupFilter.Expanded = true;
        }



        /* ----- Transactions ---- */
        RadTreeNode gridWatchTransactionsFilter = null;
        RadTreeNode applicationFilter = null;
        RadTreeNode gridWatchSelectFilter = null;

        // Find nodes (there are two 'Application' nodes in the tree and this makes sure we
        // get the correct one)
        gridWatchGroupFilter = treeManager.Nodes.FindNodeByText("Filters: Type");

        // The path "Filters: Type" → "Application" → "Transactions" is walked one level at a time.
        // If any node along it is missing, the transaction children are not built.
        if (gridWatchGroupFilter != null)
        {
            applicationFilter = gridWatchGroupFilter.Nodes.FindNodeByText("Application");
        }

        if (applicationFilter != null)
        {
            gridWatchTransactionsFilter = applicationFilter.Nodes.FindNodeByText("Transactions");
        }

        if (gridWatchTransactionsFilter != null)
        {
            // The regenerated node goes back under the same "Application" node, so
            // LoadWatchListGrid still recognises its children by the parent text "Transactions".
            if (bRedraw == true)
            {
                // Node exists, remove it from the tree
                gridWatchTransactionsFilter.Remove();

                // Regenerate the node
                RadTreeNode transactionsNode = new RadTreeNode("Transactions");
                applicationFilter.Nodes.Add(transactionsNode);
                gridWatchTransactionsFilter = transactionsNode;
            }

            if (m_oTransactions != null)
            {
                m_oTransactions.Clear();
            }

            string sqlStatement = @"SELECT DisplayName 'Watch Item Name' " +
                  "  FROM Transactions ";


            // Every transaction is listed with no visibility filter, with the highest DisplayOrder
            // first.
            sqlStatement += " ORDER BY DisplayOrder DESC";

            SqlDataReader oDataReader = ((WebWatchBot)this.Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sqlStatement);

            if (oDataReader != null)
            {
                // Create a tree node for each
                while (oDataReader.Read())
                {
                    // Each transaction's display name becomes a child node. Its text is what the
                    // transaction query in LoadWatchListGrid matches against
                    // Transactions.DisplayName.
                    RadTreeNode transactionNode = new RadTreeNode(oDataReader["Watch Item Name"].ToString());
                    gridWatchTransactionsFilter.Nodes.Add(transactionNode);
                }

                oDataReader.Close();
            }

            // Expand each tree node
            gridWatchTransactionsFilter.Expanded = true;
        }
        /* --- End Transactions --- */



        // Set the defualt to be 'All' in the treeView
        if (Session["treeManagerSelected"] != null &&
            (string)Session["treeManagerSelected"] != "")
        {
            // The node is looked up by text, so when two nodes share a name the one FindNodeByText
            // returns first is selected.
            RadTreeNode oNode = treeManager.FindNodeByText((string)Session["treeManagerSelected"]);

            if (oNode != null)
            {
                // The grid is not bound here. When it asks for data, gridWatchList_NeedDataSource
                // runs LoadWatchListGrid, which filters on this selected node.
                oNode.Selected = true;
            }
            else
            {
                // Default will be to just select 'All'
                oNode = treeManager.FindNodeByText("All");

                if (oNode != null)
                {
                    oNode.Selected = true;
                    LoadWatchListGrid(true);
                }
            }
        }
        else
        {
            // With nothing stored in the session, "All" is selected and the full list is loaded
            // immediately.
            RadTreeNode oNode = treeManager.FindNodeByText("All");

            if (oNode != null)
            {
                oNode.Selected = true;
                LoadWatchListGrid(true);
            }

        }

        return true;
    }
    #endregion

    #region WatchGridCtrl Events
    /// <summary>
    /// Closes the reader once binding has consumed it. A SqlDataReader reads forward only, so every
    /// later bind needs a fresh query from LoadWatchListGrid.
    /// </summary>
    protected void gridWatchList_DataBound(object sender, EventArgs e)
    {
        m_oWatchList.Close();
    }


    /// <summary>
    /// Passes false because the grid binds the data source itself after this handler returns.
    /// Calling DataBind here as well would bind twice.
    /// </summary>
    protected void gridWatchList_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        LoadWatchListGrid(false);
    }

    /// <summary>
    /// Fires just prior to the page being rendered
    /// </summary>
    protected void gridWatchList_PreRender(object sender, EventArgs e)
    {
        // Column positions are mapped before any row selection, because LoadLog reads the Id cell
        // by COLUMN_WATCH_ITEM_ID.
        AssignColumnIndexes();
        // watchListSelIndex is set by a row click or by DoAction. For example, with 5 rows a
        // stored 7 is cleared and row 0 is selected, while a stored 3 selects row 3. A stored 5,
        // equal to the count, selects no row here.
        if (Session["watchListSelIndex"] != null)
        {
            // Make sure the index is still valid
            if (Convert.ToInt32(Session["watchListSelIndex"]) > this.gridWatchList.MasterTableView.Items.Count)
            {
                Session["watchListSelIndex"] = null;

                if (this.gridWatchList.MasterTableView.Items.Count > 0)
                {
                    gridWatchList.MasterTableView.Items[0].Selected = true;
                }
            }
            else if (Convert.ToInt32(Session["watchListSelIndex"]) >= 0 &&
                     Convert.ToInt32(Session["watchListSelIndex"]) < gridWatchList.MasterTableView.Items.Count)
            {
                gridWatchList.MasterTableView.Items[Convert.ToInt32(Session["watchListSelIndex"])].Selected = true;
            }

            // LoadLog runs whenever a stored index exists, including after it was cleared above.
            // It shows the log of whichever row ended up selected.
            LoadLog();
        }
        else if (m_bIsSelected == false)
        {
            // With no stored index, the first row is selected by default so the log pane has
            // something to show. An empty grid leaves the pane unchanged.
            if (gridWatchList.MasterTableView.Items.Count > 0)
            {
                // Set the default row to be selected load the log into a preview pane
                gridWatchList.MasterTableView.Items[0].Selected = true;
                LoadLog();
            }
        }

        m_bIsSelected = false;

    }

    private void AssignColumnIndexes()
    {

        foreach (Telerik.WebControls.GridColumn oColumn in gridWatchList.MasterTableView.AutoGeneratedColumns)
        {
            if (oColumn.HeaderText == "Id")
            {
                COLUMN_WATCH_ITEM_ID = oColumn.OrderIndex;
            }

            if (oColumn.HeaderText == "Alarm Status")
            {
                COLUMN_ALARM_STATUS = oColumn.OrderIndex;
            }

            if (oColumn.HeaderText == "IsRunning")
            {
                COLUMN_ACTION = oColumn.OrderIndex;
            }

            if (oColumn.HeaderText == "WatchType")
            {
                COLUMN_WATCH_TYPE = oColumn.OrderIndex;
            }

            if (oColumn.HeaderText == "TransactionExclusive")
            {
                COLUMN_TRANSACTION_EXCLUSIVE = oColumn.OrderIndex;
            }

            if (oColumn.HeaderText == "Watch Item Name")
            {
                COLUMN_WATCH_ITEM_NAME = oColumn.OrderIndex;
            }
        }
    }

    /// <summary>
    /// Turns raw database values in each data row into display text and colours. DoAction and
    /// LoadLog later read this text back from the cells.
    /// </summary>
    protected void gridWatchList_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {

        Telerik.WebControls.GridDataItem oItem = (e.Item as Telerik.WebControls.GridDataItem);

        // Header, footer and other non-data items fail this test, and oItem is null for them.
        if (e.Item is Telerik.WebControls.GridDataItem)
        {
            if (Convert.ToBoolean(oItem["TransactionExclusive"].Text) == true)
            {
                oItem["Watch Item Name"].ForeColor = Color.Gray;
            }

            // Blue is applied after gray, so a row that is both a transaction and
            // transaction-exclusive shows blue.
            if (Convert.ToBoolean(oItem["IsATransaction"].Text) == true)
            {
                oItem["Watch Item Name"].ForeColor = Color.Blue;
            }

            // The unit code becomes a word. For example, the HOUR code becomes "hour(s)", and any
            // code not listed is shown as "second(s)".
            int uom = Convert.ToInt32(oItem["intervalUOM"].Text);
            switch (uom)
            {
                case (int)WatchItem.INTERVAL.SECOND:
                    oItem["intervalUOM"].Text = "second(s)";
                    break;
                case (int)WatchItem.INTERVAL.MINUTE:
                    oItem["intervalUOM"].Text = "minute(s)";
                    break;
                case (int)WatchItem.INTERVAL.HOUR:
                    oItem["intervalUOM"].Text = "hour(s)";
                    break;
                default:
                    oItem["intervalUOM"].Text = "second(s)";
                    break;

            }

            int nRunState = 0;

            try
            {
                // An empty or unparsable run state is treated as 0 before being turned into text.
                if (oItem["isRunning"].Text != null &&
                    oItem["isRunning"].Text != "")
                {
                    nRunState = Convert.ToInt32(oItem["isRunning"].Text);
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                nRunState = 0;
            }

            // Check if this Watch Item is active
            if (Convert.ToBoolean(oItem["WatchActive"].Text) == false)
            {
                oItem["isRunning"].Text = "*SUSPENDED*";
            }
            else
            {
                oItem["isRunning"].Text = WatchItem.GetRunState(nRunState);
            }

            // Check for WatchType
            int nWatchTypeOrig = 0;

            try
            {
                // The type number becomes its name. ViewOutput later turns this name back into a
                // number with GetWatchTypeByName, and the Properties actions compare it to
                // "Transaction". If conversion fails, the cell keeps its raw text and the error is
                // shown.
                nWatchTypeOrig = Convert.ToInt32(oItem["WatchType"].Text);
                oItem["WatchType"].Text = WatchItem.GetWatchTypeByNumber((WatchItem.WATCH_TYPES)nWatchTypeOrig);
            }
            catch (Exception ex)
            {
                ((WebWatchBot)this.Master).m_oUtil.CaptureException(ex);
                ((WebWatchBot)this.Master).ExceptionMessageText = ((WebWatchBot)this.Master).m_oUtil.GetLogFileString(true);
                nWatchTypeOrig = 0;
            }
            
            // Alarm Status displays on or off

            int nAlarmStatus = 0;

            try
            {
                // An alarm status that is not a number counts as 1, so the cell shows "UP".
                nAlarmStatus = Convert.ToInt32(oItem["Alarm Status"].Text);
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                nAlarmStatus = 1;
            }

            // Only 0 shows as DOWN. Every other value, including 2 or -1, shows as UP.
            switch (nAlarmStatus)
            {
                case 0:
                    oItem["Alarm Status"].Text = "DOWN";

                    break;
                case 1:
                default:
                    oItem["Alarm Status"].Text = "UP";
                    break;
            }
        }

    }

    protected void gridWatchList_ItemCommand(object source, Telerik.WebControls.GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick")
        {
            // Stores the clicked row's index so that gridWatchList_PreRender can select the same
            // row again after the postback and load its log.
            Session["watchListSelIndex"] = gridWatchList.SelectedItems[0].ItemIndex;
        }
    }

    protected void gridWatchList_Init(object sender, EventArgs e)
    {

    }


    protected void treeManager_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        // The node text is kept in the session so LoadTreeCtrl can restore this selection on a
        // later first page load.
        Session["treeManagerSelected"] = treeManager.SelectedNode.Text;
        LoadWatchListGrid(true);
    }

    #endregion

    #region ToolbarCtrl Events
    protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        // The button's CommandName is the action string that DoAction switches on.
        DoAction(((RadToolBarButton)e.Item).CommandName);
    }
    #endregion

    #region LoadingPanel Events

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
    {

    }
    #endregion

    /// <summary>
    /// Runs a toolbar action in two passes. The first switch finds the target watch item or group
    /// and creates the TCP client. The second updates the database through WatchItem, notifies the
    /// server, then reloads the grid or redirects. Returns false on the first failure, otherwise
    /// the last message result.
    /// </summary>
    private bool DoAction(string sAction) 
	{

        string sLogFilename;
        long lWatchItemId = 0;
        long lWatchGroupId = 0;
        WatchItem oWatchItem = null;
        MembershipUser oUser;
        bool bRetVal = true;

        // Cells are read by index in both switches below, so the column positions must be current
        // before any of them.
        AssignColumnIndexes();

        // Every action not in this list needs a selected row. Without one, the action is not
        // performed.
        if (gridWatchList.SelectedItems.Count <= 0 &&
            sAction != "NewTransaction" &&
            sAction != "NewWatchItem" &&
            sAction != "NewWatchGroup" &&
            sAction != "RunAllNow" &&
            sAction != "ResetAllAlarms" &&
            sAction != "DeleteWatchGroup" &&
            sAction != "PropertiesWatchGroup")
        {
            // An empty grid leaves nothing to select, so the action simply returns false.
            if (gridWatchList.Items.Count == 0)
            {
                return false;
            }

            // The first row is selected but the action is not run. The user sees a selection and
            // can run the action again against it.
            gridWatchList.Items[0].Selected = true;
            return false;
        }

        switch (sAction)
        {
            case "ClearStats":
            case "ResetAllAlarms":
            case "ResetAlarm":
            case "RunAllNow":
            case "RunNow":
            case "Suspend":
            case "Activate":
            case "DeleteWatchItem":
            case "DeleteTransaction":
            case "PropertiesWatchItem":
            case "PropertiesTransaction":
            case "ViewOutput":
            case "ChartOptions":
                if (gridWatchList.SelectedItems.Count > 0)
                {
                    // The row's Id cell gives the watch item. Storing its index keeps the same row
                    // selected after the reload.
                    lWatchItemId = Convert.ToInt32(gridWatchList.SelectedItems[0].Cells[COLUMN_WATCH_ITEM_ID].Text);
                    Session["watchListSelIndex"] = gridWatchList.SelectedItems[0].ItemIndex;
                }

                // With no selected row, as can happen for RunAllNow or ResetAllAlarms,
                // lWatchItemId stays 0 and the WatchItem is built for id 0.
                oWatchItem = new WatchItem(((WebWatchBot)this.Master).m_oDBCore, ((WebWatchBot)this.Master).m_oUtil,
                    lWatchItemId, "8.0");
                m_oTcpClient = new TcpipClient(((WebWatchBot)this.Master).m_oUtil);
                break;
            case "PropertiesWatchGroup":
            case "DeleteWatchGroup":
                // Group actions apply only when a child of "Groups" is selected. Otherwise
                // lWatchGroupId stays 0 and oWatchItem stays null, which the second switch checks
                // for.
                if (treeManager.SelectedNode.ParentNode != null)
                {
                    if (treeManager.SelectedNode.ParentNode.Text == "Groups")
                    {
                        SqlDataReader oDataReader = null;

                        try
                        {
                            // The WatchGroup row is looked up by the node's display name. The
                            // row's own WatchItemId gives the watch item that DeleteWatchGroup
                            // later deletes.
                            string sqlStatement = string.Format("SELECT WatchGroupId, WatchItemId FROM WatchGroup WHERE DisplayName = '{0}'",
                                EscapeSqlText(treeManager.SelectedNode.Text));

                            oDataReader = ((WebWatchBot)this.Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sqlStatement);

                            // Get the watch item and the cursor that was selected
                            if (oDataReader != null)
                            {
                                // When no group row matches, the ids stay 0 and oWatchItem stays
                                // null, so both group actions later do no database work.
                                if (oDataReader.Read() == true)
                                {
                                    if (gridWatchList.SelectedItems.Count > 0)
                                    {
                                        Session["watchListSelIndex"] = gridWatchList.SelectedItems[0].ItemIndex;
                                    }

                                    lWatchGroupId = Convert.ToInt32(oDataReader["WatchGroupId"]);
                                    lWatchItemId = Convert.ToInt32(oDataReader["WatchItemId"]);

                                    oWatchItem = new WatchItem(((WebWatchBot)this.Master).m_oDBCore, ((WebWatchBot)this.Master).m_oUtil,
                                        lWatchItemId, "8.0");
                                }   

                                oDataReader.Close();
                            }
                            else
                            {
                                ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
                                return false;
                            }
                        }
                        catch (Exception Ex)
                        {
                            ((WebWatchBot)this.Master).ErrorMessageText = Ex.Message;
                            return false;
                        }

                    }
                }

                // Refresh and the New actions fall to the default case and never create a client.
                // None of them calls SendTcpMessage.
                m_oTcpClient = new TcpipClient(((WebWatchBot)this.Master).m_oUtil);
                break;
            default:
                break;

        }

        switch (sAction)
        {
            case "ClearStats":
                // The server is asked to clear the item's statistics and the grid is reloaded. A
                // send failure is returned through bRetVal.
                bRetVal = SendTcpMessage("WWB_C_THREAD_CLEAR_STATS", lWatchItemId);
                LoadWatchListGrid(true);
                break;
            case "ResetAllAlarms":
                break;
            case "ResetAlarm":
                // The Alarm Status cell was changed to "UP" or "DOWN" during binding; DOWN stands
                // for an alarm status of 0.
                if (gridWatchList.SelectedItems[0].Cells[COLUMN_ALARM_STATUS].Text == "DOWN")
                {
                    // A DOWN alarm is reset through the server. A row showing UP is reset directly
                    // in the database through WatchItem.ResetAlarm instead.
                    bRetVal = SendTcpMessage("WWB_C_THREAD_PAUSE_RESET", lWatchItemId);
                    LoadWatchListGrid(true);
                }
                else
                {
                    if (oWatchItem.ResetAlarm() == false)
                    {
                        return false;
                    }

                    LoadWatchListGrid(true);
                }
                break;
            case "RunAllNow":
                // Every listed row is run as RunNow runs one: suspended rows and transaction-only
                // steps are skipped.
                foreach (Telerik.WebControls.GridDataItem oItem in gridWatchList.Items)
                {
                    if (oItem.Cells[COLUMN_ACTION].Text != "*SUSPENDED*" &&
                        !Convert.ToBoolean(oItem.Cells[COLUMN_TRANSACTION_EXCLUSIVE].Text))
                    {
                        lWatchItemId = Convert.ToInt32(oItem.Cells[COLUMN_WATCH_ITEM_ID].Text);
                        oWatchItem = new WatchItem(((WebWatchBot)this.Master).m_oDBCore, ((WebWatchBot)this.Master).m_oUtil,
                            lWatchItemId, "8.0");

                        // The run state is set in the database before the message, so the server
                        // reads IMMEDIATE when it acts on the check-now request. A failed update
                        // stops the loop for all remaining rows.
                        if (oWatchItem.SetRunState(WatchItem.RUN_STATES.IMMEDIATE) == false)
                        {
                            return false;
                        }

                        // bRetVal is overwritten on each row, so the value returned reflects only
                        // the last message sent.
                        bRetVal = SendTcpMessage("WWB_C_CHECKNOW_MSG", lWatchItemId);
                    }
                }

                LoadWatchListGrid(true);
                break;
            case "RunNow":
                // A suspended or transaction-exclusive row is skipped with no error, and bRetVal
                // stays true.
                if (gridWatchList.SelectedItems[0].Cells[COLUMN_ACTION].Text != "*SUSPENDED*" &&
                    !Convert.ToBoolean(gridWatchList.SelectedItems[0].Cells[COLUMN_TRANSACTION_EXCLUSIVE].Text))
                {
                    if (oWatchItem.SetRunState(WatchItem.RUN_STATES.IMMEDIATE) == false)
                    {
                        return false;
                    }

                    bRetVal = SendTcpMessage("WWB_C_CHECKNOW_MSG", lWatchItemId);
                    LoadWatchListGrid(true);
                }
                break;
            case "ViewOutput":
                /* Due to Windows XP SP2 compatibility (no longer possible to access local file systems via the browser)
                 * the files will be copied over to a 'temp' directory within the View Files virtual directory
                 * as pre-configured during installation
                 */

                // We need to validate the registry
                uint nWatchType = 0;
                // Both registry values are read under the "General" key below the path from
                // GetRegistryPath. Each must exist and be non-empty, otherwise the error text is
                // appended and the action stops.
                ExRegistry oReg = new ExRegistry(((WebWatchBot)this.Master).m_oUtil);
                string sOutputVirtualPath = null;
                string sReportsPath = null;

                // REPORTS_VIRTUAL_PATH is the browser-facing base that the copied file's URL is
                // built on.
                if (oReg.GetHKLMValueString(string.Format("{0}General", WatchItem.GetRegistryPath("8.0")), "REPORTS_VIRTUAL_PATH",
                    ref sOutputVirtualPath) == false)
                {
                    ((WebWatchBot)this.Master).ErrorMessageText += "\"Report Physical Path\" has not been set.  " +
                        "Ask your administrator to configure this setting to view output through the web GUI.";
                    return false;
                }

                if (sOutputVirtualPath == null ||
                    sOutputVirtualPath == "")
                {

                    ((WebWatchBot)this.Master).ErrorMessageText += "\"Report Physical Path\" has not been set.  " +
                        "Ask your administrator to configure this setting to view output through the web GUI.";
                    return false;
                }

                // REPORTS_PATH is the physical folder that the per-user temp directory is created
                // in.
                if (oReg.GetHKLMValueString(string.Format("{0}General", WatchItem.GetRegistryPath("8.0")), "REPORTS_PATH",
                    ref sReportsPath) == false)
                {
                    ((WebWatchBot)this.Master).ErrorMessageText += "\"Report Physical Path\" is not properly configured.  " +
                        "Ask your administrator to configure this setting to view output through the web GUI.";
                    return false;
                }

                if (sReportsPath == null ||
                    sReportsPath == "")
                {
                    ((WebWatchBot)this.Master).ErrorMessageText += "\"Report Physical Path\" has not been set.  " +
                        "Ask your administrator to configure this setting to view output through the web GUI.";
                    return false;
                }
                else
                {
                    // Get the watch type to determine which file to grab (PDF or Output)
                    nWatchType = (uint)WatchItem.GetWatchTypeByName(gridWatchList.SelectedItems[0].Cells[COLUMN_WATCH_TYPE].Text);

                    // Check for files, taking into account that they may contain timestamps
                    sLogFilename = oWatchItem.GetOutputFilename(nWatchType, true);

                    // A null file name ends the action with nothing opened. The error text is then
                    // cleared at the end of DoAction and true is returned.
                    if (sLogFilename != null)
                    {
                        /*
                         * Due to Windows XP SP2 compatibility (no longer possible to access local file systems via the browser)
                         * the files will be copied over to a 'temp' directory within the View Files virtual directory
                         * as pre-configured during installation
                         * wkhtml2pdf also has an issue with manipular user profile virtual directories
                         * working around this by taking user name out of environment
                        */

                        // Create a "temp" directory that is username-specific

                        // Find the current user name
                        oUser = Membership.GetUser();

                        if (oUser == null)
                        {
                            ((WebWatchBot)this.Master).ErrorMessageText = "Unable to determine current logged in user.";
                            ((WebWatchBot)this.Master).m_oUtil.CaptureError("Unable to determine current logged in user.  Membership User is null.");
                            return false;
                        }

                        string sTempFolderName = string.Format("temp-{0}", 
                            oUser.UserName);

                        string sPhysicalPath = string.Format("{0}\\{1}", sReportsPath, sTempFolderName);

                        try
                        {
                            // CreateDirectory does nothing when the folder already exists, so
                            // repeated views reuse the same per-user folder.
                            Directory.CreateDirectory(sPhysicalPath);
                        }
                        catch(Exception ex)
                        {
                            ((WebWatchBot)this.Master).ErrorMessageText= "Unable to create temporary directory.";
                            ((WebWatchBot)this.Master).m_oUtil.CaptureError("Unable to create temporary directory.  Membership User is null.");
                            ((WebWatchBot)this.Master).m_oUtil.CaptureException(ex);
                            return false;
                        }

                        // Set the URI for the virutal folders to copy to- using forward slashes for URL formats
                        string sNewLogFileName = string.Format("{0}\\{1}\\{2}",
                            sReportsPath, sTempFolderName, oWatchItem.GetOutputFilename(nWatchType, false));

                        string sLogVirtualPath = string.Format("{0}/{1}/{2}",
                            sOutputVirtualPath, sTempFolderName, oWatchItem.GetOutputFilename(nWatchType, false));

                        try
                        {
                            // The copy overwrites any earlier copy with the same name, so the user
                            // always sees the latest output.
                            File.Copy(sLogFilename, sNewLogFileName, true);
                        }
                        catch (Exception ex)
                        {
                            ((WebWatchBot)this.Master).ErrorMessageText = string.Format("Unable to view output file");
                            ((WebWatchBot)this.Master).m_oUtil.CaptureException(ex);
                            return false;
                        }


                        // Existence is checked again after the copy, and a missing file is logged
                        // with both paths.
                        if (File.Exists(sNewLogFileName) == false)
                        {
                            ((WebWatchBot)this.Master).ErrorMessageText = "Unable to view output file";
                            ((WebWatchBot)this.Master).m_oUtil.CaptureError(string.Format(
                                "Unable to view output file.  The file {0} was not copied to {1}",
                                sLogFilename, sNewLogFileName));
                            return false;
                        }
                        else
                        {
                            // Show output
                            string sShowFile = string.Format("<script>window.open('{0}', 'ViewLastOutput', '');</script>", sLogVirtualPath);
                            // The response body gets a script that opens the copied file's URL in
                            // a window named ViewLastOutput, so repeated views reuse that window.
                            Response.Write(sShowFile);
                        }

                    }


                }
                break;
            case "Suspend":
                // The database flag is cleared before the server is told to stop the thread. A
                // failed database update leaves the server untouched.
                if (oWatchItem.SetWatchActive(false) == false)
                {
                    return false;
                }

                if (SendTcpMessage("WWB_C_THREAD_SUSPEND", lWatchItemId) == false)
                {
                    return false;
                }

                LoadWatchListGrid(true);
                break;
            case "Activate":
                // The item is marked active in the database before the server is asked to start
                // its thread, so the new thread finds it active.
                if (oWatchItem.SetWatchActive(true) == false)
                {
                    return false;
                }

                if (SendTcpMessage("WWB_C_START_NEW_THREAD", lWatchItemId) == false)
                {
                    return false;
                }

                LoadWatchListGrid(true);
                break;
            case "Refresh":
                LoadWatchListGrid(true);
                break;
            case "NewWatchItem":
                int nSelectedWatchType = 0;

                // Get the selected node to determine which type of WatchItem this should be
                try
                {
                    if (treeManager != null &&
                        treeManager.SelectedNode.Text != null)
                    {
                        // The selected node's text is mapped to a watch type and passed as
                        // watchType, so the properties page can start with that type. If the
                        // lookup throws, 0 is passed.
                        nSelectedWatchType = (int)WatchItem.GetWatchTypeByName(treeManager.SelectedNode.Text);
                    }
                }
                catch (Exception ex)
                {
                    ((WebWatchBot)this.Master).m_oUtil.CaptureException(ex);
                    ((WebWatchBot)this.Master).ExceptionMessageText = ((WebWatchBot)this.Master).m_oUtil.GetLogFileString(true);
                }

                Response.Redirect(string.Format("~/Watch_Configuration/WatchItemProperties.aspx?new=true&watchType={0}", nSelectedWatchType));
                Response.End();

                break;
            case "NewTransaction":
                Response.Redirect(string.Format("~/Watch_Configuration/TransactionProperties.aspx?new=true"));
                Response.End();
                break;
            case "NewWatchGroup":
                Response.Redirect(string.Format("~/Watch_Configuration/WatchGroupProperties.aspx?new=true"));
                Response.End();
                break;
            case "PropertiesWatchGroup":
                // Without a group id from the first switch, the action does nothing.
                if (lWatchGroupId != 0)
                {
                    Response.Redirect(string.Format("~/Watch_Configuration/WatchGroupProperties.aspx?new=false&WatchGroupId={0}", lWatchGroupId));
                    Response.End();
                }

                break;
            case "PropertiesTransaction":
                if (lWatchItemId != 0)
                {
                    // The type cell holds the name written in ItemDataBound. A row whose type is
                    // "Transaction" opens the transaction editor, and any other type opens the
                    // watch item editor.
                    if(gridWatchList.SelectedItems[0].Cells[COLUMN_WATCH_TYPE].Text == "Transaction")
                    {
                        Response.Redirect(string.Format("~/Watch_Configuration/TransactionProperties.aspx?WatchItemId={0}&new=false", lWatchItemId));
                    }
                    else
                    {
                        Response.Redirect(string.Format("~/Watch_Configuration/WatchItemProperties.aspx?WatchItemId={0}&new=false", lWatchItemId));
                    }

                }

                break;
            case "PropertiesWatchItem":
                // Uses the same type-name check as PropertiesTransaction but does not require a
                // non-zero id.
                if(gridWatchList.SelectedItems[0].Cells[COLUMN_WATCH_TYPE].Text == "Transaction")
                {
                    Response.Redirect(string.Format("~/Watch_Configuration/TransactionProperties.aspx?WatchItemId={0}&new=false", lWatchItemId));
                }
                else
                {
                    Response.Redirect(string.Format("~/Watch_Configuration/WatchItemProperties.aspx?WatchItemId={0}&new=false", lWatchItemId));
                }

                Response.End();
                break;
            case "ChartOptions":
                Response.Redirect(string.Format("~/Watch_Configuration/ChartOptions.aspx?WatchItemId={0}", lWatchItemId));
                Response.End();
                break;
            case "DeleteTransaction":
            case "DeleteWatchItem":

                // Suspend the WatchItem
                if (oWatchItem.SetWatchActive(false) == false)
                {
                    return false;
                }

                // Kill the thread
                SendTcpMessage("WWB_C_QUIT_MSG", lWatchItemId);

                if (oWatchItem != null)
                {
                    // A failed database delete stops the action before the server is sent the
                    // delete notice.
                    if (oWatchItem.DeleteWatchItem() == false)
                    {
                        ((WebWatchBot)this.Master).ErrorMessageText = oWatchItem.LastError;
                        return false;
                    }
                }

                // Delete the WatchItem
                if (SendTcpMessage("WWB_WEB_DELETE_WATCH_ITEM", lWatchItemId) == false)
                {
                    // On a failed delete notice the socket is closed here, because SendTcpMessage
                    // closes it only after a successful send.
                    m_oTcpClient.CloseSocket();
                    return false;
                }

                LoadWatchListGrid(true);
                // Deleting a transaction also rebuilds the tree, so its node disappears from the
                // Transactions filter.
                if (sAction == "DeleteTransaction")
                {
                    LoadTreeCtrl(true);
                }

                break;
            case "DeleteWatchGroup":
                // The group's own watch item is deleted. The tree is rebuilt next so the group
                // node disappears, and then the server reloads all groups.
                if (oWatchItem != null)
                {
                    if (oWatchItem.DeleteWatchItem() == false)
                    {
                        ((WebWatchBot)this.Master).ErrorMessageText = oWatchItem.LastError;
                        return false;
                    }
                }

                LoadTreeCtrl(true);

                if (SendTcpMessage("WWB_C_RELOAD_ALL_WATCH_GROUPS", lWatchItemId) == false)
                {
                    return false;
                }

                break;
            default:
                break;

        }

        ((WebWatchBot)this.Master).ErrorMessageText = null;

        return bRetVal;
    }

    /// <summary>
    /// Opens a new connection for each message, sends the text with the item id, and closes the
    /// socket. Requires m_oTcpClient to have been created by DoAction.
    /// </summary>
    private bool SendTcpMessage(string sMessage, long lWatchItemId)
    {
        // Connection failures are logged with a numbered message that the master page does not
        // show. The caller only sees false.
        if (m_oTcpClient.Initialize(null, 0) == false)
        {
			((WebWatchBot)this.Master).m_oUtil.CaptureError("(01026) Cannot connect to WebWatchBot server.  Ensure the WebWatchBot service is running.");
            return false;
        }

        if (m_oTcpClient.SendTcpMessage(sMessage, lWatchItemId) == false)
        {
            ((WebWatchBot)this.Master).m_oUtil.CaptureError("(01027) Cannot send message to WebWatchBot server.");
            return false;
        }

        // The socket is closed only after a successful send.
        m_oTcpClient.CloseSocket();

        return true;
    }

    /// <summary>
    /// Doubles single quotes so that a value can be placed inside a SQL string literal
    /// </summary>
    private static string EscapeSqlText(string sValue)
    {
        // For example, O'Neil becomes O''Neil, which SQL Server reads back as O'Neil inside a
        // quoted literal. Null stays null.
        return sValue == null ? null : sValue.Replace("'", "''");
    }

    /// <summary>
    /// Gets the index by a specified generated column name
    /// </summary>
    /// <param name="sName">(string) - the value to search for in the grid columns</param>
    /// <returns>(int) - the index of the column</returns>
    private int GetHeaderIndexByName(string sName)
    {
       return gridWatchList.Columns.FindByDataField(sName).OrderIndex;
    }

    /// <summary>
    /// Loads the selected log file and displays it using an RadPane
    /// </summary>
    protected void LoadLog()
    {
        // Read in the contents of the log file
        if (gridWatchList.SelectedItems.Count > 0)
        {
            // The Id cell is found through COLUMN_WATCH_ITEM_ID, which gridWatchList_PreRender
            // sets before calling this method.
            long selectedWatchItemId = Convert.ToInt32(gridWatchList.SelectedItems[0].Cells[COLUMN_WATCH_ITEM_ID].Text);

            // Form the file name
            WatchItem oWatchItem = new WatchItem(((WebWatchBot)this.Master).m_oDBCore, ((WebWatchBot)this.Master).m_oUtil,
				 selectedWatchItemId, "8.0");

            // A null log name shows the item's LastErrorLog in place of the log.
            string sLogFilename = oWatchItem.GetLogFilename();

            if (sLogFilename != null)
            {
                try 
                {
                    // A missing LogFileLines setting gives null, which Convert.ToInt32 turns into
                    // 0.
                    int nScreenLines = Convert.ToInt32(ConfigurationManager.AppSettings["LogFileLines"]);

                    // The file text is read with the configured line count and "<br>" as
                    // separator, and the result is placed as-is in the litLog literal.
                    string sResults = PelvoTro.FileUtil.FileToString(sLogFilename, nScreenLines, "<br>", 1);
                    
                    litLog.Text = sResults;
                }
                catch (Exception ex)
                {
                    ((WebWatchBot)this.Master).m_oUtil.CaptureException(ex);
                    ((WebWatchBot)this.Master).ErrorMessageText = oWatchItem.LastErrorLog;
                }
            }
            else
            {
                ((WebWatchBot)this.Master).ErrorMessageText = oWatchItem.LastErrorLog;
            }
        }
    }

    protected void LoadOutput() 
    {
    }

    /// <summary>
    /// Builds a SELECT over the history tables for one watch item and date window. It can average
    /// readings into hourly, daily or weekly buckets, and it joins the detail table that matches
    /// the watch type. Only the SQL text is returned; nothing is run.
    /// </summary>
    protected string SetChartQuery(
        long lWatchItemId,
        uint uWatchType,
        DateTime oDateTimeStart,
        DateTime oDateTimeEnd,
        int nDateRangeType,
        int nDateNumberUOM,
        int nDateNumber,
        int nDatePeriod,
        int nGrouping,
        bool bGroupData,
        bool bShowTrend)
    {
        
        string sqlStatement = null;
        string sqlAppend = null;
        string sColumnParameter = "* ";
        string sConstrainDate = null;
        string sGroupClause = null;
        string sOrderClause = null;

        // Today's short date in the server culture. The hourly trend grouping puts every reading
        // onto this day.
        string sCurrentDate = string.Format("{0}", 
            System.DateTime.Now.ToString("d"));

        int nSnmpDataType = 0;

        TimeSpan oPeriod;
			         
        // For a relative range, the window ends now and reaches back one period.
        if (nDateRangeType == (int)WebChart.DATE_RANGES.DATE_RANGE_TYPE_DATE_RANGE)
        {

            // Weeks, months and years are counted as 7, 30 and 365 days. For example, 3 months
            // gives 90 days. An unknown unit counts the number as minutes.
            switch (nDateNumberUOM)
            {
                case (int)Chart.UNITS_OF_MEASURE.UOM_MINUTES:
                    oPeriod = new TimeSpan(0, nDateNumber, 0);
                    break;
                case (int)Chart.UNITS_OF_MEASURE.UOM_HOURS:
                    oPeriod = new TimeSpan(nDateNumber, 0, 0);
                    break;
                case (int)Chart.UNITS_OF_MEASURE.UOM_DAYS:
                    oPeriod = new TimeSpan(nDateNumber, 0, 0, 0);
                    break;
                case (int)Chart.UNITS_OF_MEASURE.UOM_WEEKS:
                    oPeriod = new TimeSpan((nDateNumber * 7), 0, 0, 0);
                    break;
                case (int)Chart.UNITS_OF_MEASURE.UOM_MONTHS:
                    oPeriod = new TimeSpan((nDateNumber * 30), 0, 0, 0);
                    break;
                case (int)Chart.UNITS_OF_MEASURE.UOM_YEARS:
                    oPeriod = new TimeSpan((nDateNumber * 365), 0, 0, 0);
                    break;
                default:
                    oPeriod = new TimeSpan(0, nDateNumber, 0);
                    break;
            }


            oDateTimeEnd = System.DateTime.Now;
            oDateTimeStart = oDateTimeEnd - oPeriod;

        }
        else if (nDateRangeType == (int)WebChart.DATE_RANGES.DATE_RANGE_TYPE_SPECIFIED_PERIOD)
        {
            // A named period fills both start and end by reference. For any other range type, the
            // caller's start and end are used as given.
            PelvoTro.Util.GetDateRange(nDatePeriod, ref oDateTimeStart, ref oDateTimeEnd);
        }

        if (bGroupData == false)
        {
            // Raw readings are ordered by time. Grouped queries add their own ORDER BY in the
            // grouping cases below.
            sOrderClause += " ORDER BY HistoryItem.DateTime ";
        }

        // Both bounds are inclusive and written with the "G" format of the current culture, so SQL
        // Server must read the same date format.
        sConstrainDate += " AND HistoryItem.DateTime >= '";
        sConstrainDate += oDateTimeStart.ToString("G");
        sConstrainDate += "' AND HistoryItem.DateTime <= '";
        sConstrainDate += oDateTimeEnd.ToString("G");
        sConstrainDate += "' ";


        if (bGroupData == true)
        {
            sGroupClause = null;

            // We need to sum up the return codes if the datatype is Generic  Int
            switch (nGrouping)
            {
                // Hourly
                case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_HOURLY:
                    if(bShowTrend == true)
                    {
                        // The trend form keeps only the hour and stamps it on today's date. For
                        // example, readings at 09:15 and 09:50 on two different days all fall into
                        // the today 9:00 bucket.
                        sGroupClause += "CONVERT ( datetime, '" + sCurrentDate + 
                                        " '+CONVERT(char,DatePart(hh, HistoryItem.DateTime))+':00')";   
                       
                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                sColumnParameter = sGroupClause +
                                    " As [DateTime], " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
		                }

                        // sConstrainDate ends with "' ", so the appended GROUP BY follows the date
                        // filter with a space between them.
                        sConstrainDate +=
                            "GROUP BY " + sGroupClause;

                        sOrderClause +=
                            "ORDER BY " + sGroupClause;
                    }
                    else
                    {
                        // The non-trend form keeps year, month, day and hour, so each calendar
                        // hour is a separate bucket.
                        sGroupClause +=
                            "CONVERT(datetime, " +
                            "CONVERT(char(4),DATEPART(yyyy, HistoryItem.DateTime)) +'/'+ " +
                            "CONVERT(char(2),DATEPART(m, HistoryItem.DateTime)) +'/'+ " +
                            "CONVERT(char(2),DATEPART(d, HistoryItem.DateTime)) +' '+ " +
                            "CONVERT(char(2),DatePart(hh, HistoryItem.DateTime))+':00')";

                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                sColumnParameter = sGroupClause +
                                    " As [DateTime], " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
                        }


                        sConstrainDate +=
                            "GROUP BY " + sGroupClause;

                        sOrderClause +=
                            "ORDER BY " + sGroupClause;
                    }

                    break;
                case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_DAILY:
                    if(bShowTrend == true)
                    {
                        // The day of the month is placed into a '1/<day>/2000' literal, so
                        // readings from the same day number in different months share one bucket.
                        sGroupClause +=
                            "CONVERT(datetime, " +
                            "'1/'+CONVERT(char(2), DatePart(d, HistoryItem.DateTime ))+'/2000')";

                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                sColumnParameter = sGroupClause +
                                    " As [DateTime], " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
                        }

                        sConstrainDate +=
                           "GROUP BY " + sGroupClause;

                        sOrderClause +=
                            "ORDER BY " + sGroupClause;
                    }
                    else
                    {
                        // The non-trend daily form keeps year, month and day, one bucket per
                        // calendar day.
                        sGroupClause +=
                            "CONVERT(datetime, " +
                            "CONVERT(char(4),DATEPART(yyyy, HistoryItem.DateTime)) +'/'+ " +
                            "CONVERT(char(2),DATEPART(m, HistoryItem.DateTime)) +'/'+ " +
                            "CONVERT(char(2),DATEPART(d, HistoryItem.DateTime)))";

                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                sColumnParameter = sGroupClause +
                                    " As [DateTime], " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
                        }

                        sConstrainDate +=
                            "GROUP BY " + sGroupClause;

                        sOrderClause +=
                            "ORDER BY " + sGroupClause;
                    }


                    break;
                case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_WEEKLY:

                    if(bShowTrend == true)
                    {
                        // The trend form groups only by weekday number, giving at most seven
                        // buckets named DayOfWeek.
                        sGroupClause +=
                            " DATEPART(weekday, HistoryItem.DateTime) ";

                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As DayOfWeek " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As DayOfWeek " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                sColumnParameter = sGroupClause +
                                    " As DayOfWeek, " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
                        }

                        sConstrainDate +=
                           "GROUP BY " + sGroupClause;

                        sOrderClause +=
                            "ORDER BY " + sGroupClause;
                    }
                    else
                    {
                        // The non-trend weekly form groups by month, a weekday number, and a date
                        // made by adding the reading's weekday number in days to the first of its
                        // month.
                        sGroupClause +=
                            "DATEPART(m, HistoryItem.DateTime), " +
                            "DatePart(weekday, " +
                            "DateAdd(d, DatePart(weekday, HistoryItem.DateTime), " +
                            "CONVERT(char(2), DATEPART(m, HistoryItem.DateTime))+'/1/'+CONVERT(char(4), DATEPART(yyyy, HistoryItem.DateTime)))), " +
                            "DateAdd(d, DatePart(weekday, HistoryItem.DateTime), " +
                            "CONVERT(char(2), DATEPART(m, HistoryItem.DateTime))+'/1/'+CONVERT(char(4), DATEPART(yyyy, HistoryItem.DateTime)))";

                        // This ORDER BY uses only the first two grouping expressions: month, then
                        // the computed weekday.
                        sOrderClause +=
                            "ORDER BY DATEPART(m, HistoryItem.DateTime), " +
                            "DatePart(weekday, " +
                            "DateAdd(d, DatePart(weekday, HistoryItem.DateTime), " +
                            "CONVERT(char(2), DATEPART(m, HistoryItem.DateTime))+'/1/'+CONVERT(char(4), DATEPART(yyyy, HistoryItem.DateTime)))) ";


                        switch (uWatchType)
                        {
                            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable " +
                                    ",(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree " +
                                    ",(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal ";
                                break;
                            case (uint)WatchItem.WATCH_TYPES.PROCESS:
                            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                                //// Due to data typing issues with SQL server, we can't use Average - may be a bug in MS's sql server 2000 when 
                                //// casting int as float

                                sColumnParameter = sGroupClause +
                                    " As [DateTime] " +
                                    ",(SUM(ProcCpuUsage)/COUNT(ProcCpuUsage)) As ProcCpuUsage " +
                                    ",(SUM(ProcMemoryValue)/COUNT(ProcMemoryValue)) As ProcMemoryValue " +
                                    ",(SUM(ProcThreadCount)/COUNT(ProcThreadCount)) As ProcThreadCount ";
                                break;
                            default:
                                // The default column list repeats the three grouping expressions
                                // and names the second DayOfWeek and the third [DateTime].
                                sColumnParameter = "DATEPART(m, HistoryItem.DateTime), " +
                                    "DatePart(weekday, " +
                                    "DateAdd(d, DatePart(weekday, HistoryItem.DateTime), " +
                                    "CONVERT(char(2), DATEPART(m, HistoryItem.DateTime))+'/1/'+CONVERT(char(4), DATEPART(yyyy, HistoryItem.DateTime)))) As DayOfWeek, " +
                                    "DateAdd(d, DatePart(weekday, HistoryItem.DateTime), " +
                                    "CONVERT(char(2), DATEPART(m, HistoryItem.DateTime))+'/1/'+CONVERT(char(4), DATEPART(yyyy, HistoryItem.DateTime))) As [DateTime], " +
                                    "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime";
                                break;
                        }

                        sConstrainDate +=
                            "GROUP BY " + sGroupClause;
                    }
                    break;
                default:
                    break;
            }
        }

        // When the list is exactly "*", it is replaced with a fixed per-type column set. Each set
        // starts with A.Id and [DateTime] and ends with ResponseCode. A type not listed keeps "*".
        if (sColumnParameter == "*")
        {
            switch (uWatchType)
            {
                case (uint)WatchItem.WATCH_TYPES.DRIVE:
                    sColumnParameter = "A.Id, [DateTime], DriveAvailable, DriveFree, DriveTotal, ResponseCode";
                    break;
                case (uint)WatchItem.WATCH_TYPES.FILE:
                    sColumnParameter = "A.Id, [DateTime], FileSize, FileDateTime, FileContentCheck, ResponseCode";
                    break;
                case (uint)WatchItem.WATCH_TYPES.PERFORMANCE:
                    sColumnParameter = "A.Id, [DateTime], PerfValue, ResponseCode";
                    break;
                case (uint)WatchItem.WATCH_TYPES.SNMP:
                    sColumnParameter = "A.Id, [DateTime], GenericInt, GenericDec, GenericText, ResponseCode";
                    break;
                case (uint)WatchItem.WATCH_TYPES.PROCESS:
                case (uint)WatchItem.WATCH_TYPES.SERVICE:
                    sColumnParameter = "A.Id, [DateTime], ProcCpuUsage, ProcMemoryValue, ProcRunning, ProcThreadCount, ResponseCode";
                    break;
                case (uint)WatchItem.WATCH_TYPES.TRANSACTION:
                    sColumnParameter = "A.Id, [DateTime], GenericInt, ResponseCode";
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (uWatchType)
            {
                case (uint)WatchItem.WATCH_TYPES.DRIVE:
                    // The whole averaged ResponseTime expression is swapped for three drive
                    // averages first. The later replacements then handle any ResponseTime left
                    // outside that expression.
                    sColumnParameter = sColumnParameter.Replace("(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime", 
                        "(SUM(DriveTotal)/COUNT(DriveTotal)) As DriveTotal,"+
                        "(SUM(DriveAvailable)/COUNT(DriveAvailable)) As DriveAvailable,"+
                        "(SUM(DriveFree)/COUNT(DriveFree)) As DriveFree");

                    // The qualified name is replaced before the bare one. For FILE,
                    // "(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As
                    // ResponseTime" becomes "(SUM(FileSize)/COUNT(FileSize)) As ResponseTime",
                    // then "As FileSize".
                    sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "DriveAvailable, DriveFree, DriveTotal");
                    sColumnParameter = sColumnParameter.Replace("ResponseTime", "DriveAvailable, DriveFree, DriveTotal");
                    break;
                case (uint)WatchItem.WATCH_TYPES.FILE:
                    sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "FileSize");
                    sColumnParameter = sColumnParameter.Replace("As ResponseTime", "As FileSize");
                    sColumnParameter = sColumnParameter.Replace("ResponseTime", "FileSize");
                    break;
                case (uint)WatchItem.WATCH_TYPES.PERFORMANCE:
                    sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "PerfValue");
                    sColumnParameter = sColumnParameter.Replace("As ResponseTime", "As PerfValue");
                    sColumnParameter = sColumnParameter.Replace("ResponseTime", "PerfValue");
                    break;
                case (uint)WatchItem.WATCH_TYPES.SNMP:
                    // nSnmpDataType is set to zero at its declaration and is not changed in this
                    // method, so the chosen case depends on which SNMP_TYPES member
                    // equals zero.
                    switch (nSnmpDataType)
                    {
                        case (int)WatchItem.SNMP_TYPES.SNMP_DEC:
                            sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "GenericDec");
                            sColumnParameter = sColumnParameter.Replace("ResponseTime", "GenericDec");
                            break;
                        case (int)WatchItem.SNMP_TYPES.SNMP_INT:
                            //// Take into account that this is a sum aggregate - we need to wrap this entirely.
                            sColumnParameter = sColumnParameter.Replace("SUM(HistoryItem.ResponseTime)", "SUM(CAST(GenericInt As BigInt))");

                            // These run after the SUM rewrite, so the COUNT term and the alias
                            // become GenericInt while the sum keeps its BigInt cast.
                            sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "GenericInt");
                            sColumnParameter = sColumnParameter.Replace("ResponseTime", "GenericInt");
                            break;
                        default:
                            break;
                    }
                    break;
                case (uint)WatchItem.WATCH_TYPES.PROCESS:
                case (uint)WatchItem.WATCH_TYPES.SERVICE:
                    if (sColumnParameter.IndexOf("SUM(HistoryItem.ResponseTime)") > -1)
                    {
                        // This means this was a request to group the items-
                        // we need to completely wipe out ['average response time'] as this is
                        // not 'BigInt' compatible ResponseCode (a string) will cause a conversion error
                        sColumnParameter = sColumnParameter.Replace("(SUM(HistoryItem.ResponseTime)/COUNT(HistoryItem.ResponseTime)) As ResponseTime",
                        "SUM(ProcCpuUsage)/COUNT(ProcCpuUsage) As ProcCpuUsage, " +
                        "SUM(ProcMemoryValue)/COUNT(ProcMemoryValue) As ProcMemoryValue, " +
                        "SUM(ResponseCode)/COUNT(ProcThreadCount) As ProcThreadCount");

                        // Any ResponseTime text left after the grouped rewrite is removed.
                        sColumnParameter = sColumnParameter.Replace("ResponseTime", "");
                    }
                    else
                    {

                        // Not a summed group request => just return regular columns
                        sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "ProcCpuUsage, ProcMemoryValue, ProcThreadCount, ResponseCode");
                        // Without a grouped SUM, each ResponseTime reference becomes the four
                        // process columns.
                        sColumnParameter = sColumnParameter.Replace("ResponseTime", "ProcCpuUsage, ProcMemoryValue, ProcThreadCount, ResponseCode");

                    }

                    break;
                case (uint)WatchItem.WATCH_TYPES.TRANSACTION:
                    sColumnParameter = sColumnParameter.Replace("HistoryItem.ResponseTime", "GenericInt");
                    sColumnParameter = sColumnParameter.Replace("ResponseTime", "GenericInt");
                    break;
                default:
                    break;
            }
        }


        // The column list is fixed before the FROM clause, so every placeholder rewrite must be
        // finished by this point.
        sqlStatement = string.Format("SELECT {0} ", sColumnParameter);

        switch (uWatchType)
        {
            case (uint)WatchItem.WATCH_TYPES.HTTPS:
            case (uint)WatchItem.WATCH_TYPES.HTTP:
                // HTTP and HTTPS join HistoryHttp. Each typed case joins its detail table on A.Id
                // = B.HistoryItemId and appends the date, grouping text and any GROUP BY built
                // above.
                sqlAppend = string.Format("FROM HistoryItem A, HistoryHttp B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                // HTTP rewrites its own FROM and WHERE text at once. The same rewrite for the
                // other typed cases happens on the whole statement below.
                sqlAppend = sqlAppend.Replace("HistoryItem.", "A.");
                break;
            case (uint)WatchItem.WATCH_TYPES.DRIVE:
                sqlAppend = string.Format("FROM HistoryItem A, HistoryDrive B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
            case (uint)WatchItem.WATCH_TYPES.FILE:
                sqlAppend = string.Format("FROM HistoryItem A, HistoryFile B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
            case (uint)WatchItem.WATCH_TYPES.PERFORMANCE:
                sqlAppend = string.Format("FROM HistoryItem A, HistoryPerf B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
            case (uint)WatchItem.WATCH_TYPES.SNMP:
            case (uint)WatchItem.WATCH_TYPES.TRANSACTION:
                sqlAppend = string.Format("FROM HistoryItem A, HistoryGeneric B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
            case (uint)WatchItem.WATCH_TYPES.PROCESS:
            case (uint)WatchItem.WATCH_TYPES.SERVICE:
                sqlAppend = string.Format("FROM HistoryItem A, HistoryProc B " +
                    "WHERE WatchItemId={0}  " +
                    "AND A.Id = B.HistoryItemId {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
            default:
                // Types not listed read HistoryItem alone without an alias, so "HistoryItem."
                // references still resolve and no rewrite is applied.
                sqlAppend = string.Format("FROM HistoryItem " +
                    "WHERE WatchItemId={0} {1}", 
                    lWatchItemId, 
                    sConstrainDate);
                break;
        }

        sqlStatement += sqlAppend;
        sqlStatement += sOrderClause;


        switch (uWatchType)
        {
            case (uint)WatchItem.WATCH_TYPES.HTTPS:
            case (uint)WatchItem.WATCH_TYPES.HTTP:
            case (uint)WatchItem.WATCH_TYPES.DRIVE:
            case (uint)WatchItem.WATCH_TYPES.FILE:
            case (uint)WatchItem.WATCH_TYPES.PERFORMANCE:
            case (uint)WatchItem.WATCH_TYPES.SNMP:
            case (uint)WatchItem.WATCH_TYPES.PROCESS:
            case (uint)WatchItem.WATCH_TYPES.SERVICE:
            case (uint)WatchItem.WATCH_TYPES.TRANSACTION:
                // In the typed cases HistoryItem is aliased as A, so every "HistoryItem."
                // reference in the columns, filters, grouping and ordering must become "A." or SQL
                // Server could not resolve it.
                sqlStatement = sqlStatement.Replace("HistoryItem.", "A.");
                break;
        }

        // The text is returned unexecuted. The caller runs it and is responsible for any failure.
        return sqlStatement;
    }

}
