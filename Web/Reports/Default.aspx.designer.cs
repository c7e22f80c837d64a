using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;

public partial class Reports_Default
{
    protected RadToolbar toolbarManager;
    protected RadToolbarButton New;
    protected RadToolbarButton Properties;
    protected RadToolbarButton DeleteWatchItem;
    protected RadToolbarSeparator Radtoolbarseparator1;
    protected RadToolbarButton RunNow;
    protected RadToolbarButton Refresh;
    protected RadToolbarSeparator Radtoolbarseparator2;
    protected RadToolbarButton ViewReport;
    protected AjaxLoadingPanel AjaxLoadingPanel1;
    protected System.Web.UI.WebControls.Image Image1;
    protected RadSplitter RadSplitter1;
    protected RadPane RadPaneOptions;
    protected RadPanelbar RadPanelbar1;
    protected RadSplitBar RadSplitBar1;
    protected RadPane RadPaneContent;
    protected RadTabStrip RadTabStrip1;
    protected Tab Tab1;
    protected Tab Tab2;
    protected Tab Tab3;
    protected RadMultiPage RadMultiPage1;
    protected PageView Pageview1;
    protected PageView Pageview2;
    protected PageView Pageview3;
    protected RadGrid gridStandardReportList;
    protected RadGrid gridWatchItemReportList;
    protected RadGrid gridFavoriteReportList;
    protected RadAjaxManager RadAjaxManager1;

    const string ReportScripts =
        "\r\n\r\n   <script type=\"text/javascript\">\r\n\t\tvar grid;\r\n\t\tfunction HideColumn()\r\n\t\t{\r\n\t\t  grid = this;\r\n\t\t  for(var i = 0; i < grid.MasterTableView.Columns.length; i++)\r\n\t\t  {\r\n\t\t    if( grid.MasterTableView.Columns[i].UniqueName == \"Id\" ||\r\n\t\t        grid.MasterTableView.Columns[i].UniqueName == \"WatchItemId\" )\r\n\t\t    {\r\n\t\t      grid.MasterTableView.HideColumn(i);\r\n\t\t    }  \r\n\t\t  }\r\n\r\n\t\t}\r\n\t\tfunction ViewReportWindow(sUrl) \r\n        {\r\n            window.open(sUrl, 'ViewLastOutput', '');\r\n        }\r\n\r\n\r\n   </script>\r\n\r\n";

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        MasterPageFile = "~/WebWatchBot.master";
        Title = "WebWatchBot Online - Reports";
        AddContentTemplate("ContentPlaceHolder2", new CompiledTemplateBuilder(new BuildTemplateMethod(BuildContent)));
    }

    static void AddChildren(Control parent, params Control[] children)
    {
        IParserAccessor accessor = parent;
        foreach (Control child in children)
            accessor.AddParsedSubObject(child);
    }

    void BuildContent(Control container)
    {
        AddChildren(container,
            new LiteralControl("\r\n    <h2>Reports</h2>\r\n    <table cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">\r\n    <tr>\r\n        <td>\r\n            <table cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">\r\n                <tr>\r\n                    <td align=\"left\">\r\n                    "),
            BuildToolbar(),
            new LiteralControl("\r\n                    </td>\r\n                    <td align=\"right\">\r\n                        "),
            BuildLoadingPanel(),
            new LiteralControl("\r\n                    </td>\r\n               </tr>\r\n            </table>\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td>\r\n           "),
            BuildSplitter(),
            new LiteralControl("\r\n        </td>\r\n    </tr>\r\n    </table>\r\n          "),
            BuildAjaxManager(),
            new LiteralControl(ReportScripts));
    }

    #region toolbar

    RadToolbarButton CreateToolbarButton(string id, string image, string text, string command, string toolTip)
    {
        RadToolbarButton button = new RadToolbarButton();
        button.ID = id;
        button.ButtonImage = image;
        button.ButtonText = text;
        button.CommandName = command;
        button.Hidden = false;
        button.DisplayType = RadToolbarButton.ButtonDisplayType.TextImage;
        button.ToolTip = toolTip;
        return button;
    }

    RadToolbar BuildToolbar()
    {
        toolbarManager = new RadToolbar();
        toolbarManager.ID = "toolbarManager";
        toolbarManager.AutoPostBack = true;
        toolbarManager.Skin = "Outlook";

        New = CreateToolbarButton("New", "new.gif", "New Report", "New Report", "Create a new report");
        Properties = CreateToolbarButton("Properties", "properties.gif", "Properties", "Properties", "Open the properties for the selected report");
        DeleteWatchItem = CreateToolbarButton("DeleteWatchItem", "delete.gif", "Delete", "DeleteReport", "Delete the selected report");
        Radtoolbarseparator1 = new RadToolbarSeparator();
        Radtoolbarseparator1.ID = "Radtoolbarseparator1";
        RunNow = CreateToolbarButton("RunNow", "runNow.gif", "Run Now", "RunNow", "Run the selected report now.  Click the Refresh button to update status.");
        Refresh = CreateToolbarButton("Refresh", "refresh.gif", "Refresh", "Refresh", "Refresh all report statistics, especially the status.");
        Radtoolbarseparator2 = new RadToolbarSeparator();
        Radtoolbarseparator2.ID = "Radtoolbarseparator2";
        ViewReport = CreateToolbarButton("ViewReport", "ViewOutput.gif", "View Report", "ViewReport", "View output from the selected report when it was last run");

        toolbarManager.Items.Add(New);
        toolbarManager.Items.Add(Properties);
        toolbarManager.Items.Add(DeleteWatchItem);
        toolbarManager.Items.Add(Radtoolbarseparator1);
        toolbarManager.Items.Add(RunNow);
        toolbarManager.Items.Add(Refresh);
        toolbarManager.Items.Add(Radtoolbarseparator2);
        toolbarManager.Items.Add(ViewReport);

        toolbarManager.OnClick += new RadToolbar.OnClickDelegate(toolbarManager_OnClick);
        return toolbarManager;
    }

    #endregion

    AjaxLoadingPanel BuildLoadingPanel()
    {
        AjaxLoadingPanel1 = new AjaxLoadingPanel();
        AjaxLoadingPanel1.ID = "AjaxLoadingPanel1";
        AjaxLoadingPanel1.Height = Unit.Pixel(25);
        AjaxLoadingPanel1.IsSticky = true;

        Image1 = new System.Web.UI.WebControls.Image();
        Image1.ID = "Image1";
        Image1.AlternateText = "Loading...";
        Image1.ImageUrl = "~/images/LoadingProgressBar.gif";
        Image1.CssClass = "UpdateImage";

        AddChildren(AjaxLoadingPanel1,
            new LiteralControl("\r\n                            "),
            Image1,
            new LiteralControl(" Updating..."));
        return AjaxLoadingPanel1;
    }

    #region splitter

    RadSplitter BuildSplitter()
    {
        RadSplitter1 = new RadSplitter();
        RadSplitter1.ID = "RadSplitter1";
        RadSplitter1.Height = Unit.Pixel(680);
        RadSplitter1.Width = Unit.Percentage(100);

        RadPane optionsPane = BuildOptionsPane();
        RadSplitBar1 = new RadSplitBar();
        RadSplitBar1.ID = "RadSplitBar1";
        RadPane contentPane = BuildContentPane();

        RadSplitter1.Items.Add(optionsPane);
        RadSplitter1.Items.Add(RadSplitBar1);
        RadSplitter1.Items.Add(contentPane);
        return RadSplitter1;
    }

    RadPane BuildOptionsPane()
    {
        RadPaneOptions = new RadPane();
        RadPaneOptions.ID = "RadPaneOptions";
        RadPaneOptions.Height = Unit.Pixel(650);
        RadPaneOptions.Width = Unit.Pixel(200);

        AddChildren(RadPaneOptions,
            new LiteralControl("\r\n                <div>\r\n                "),
            BuildPanelbar(),
            new LiteralControl("\r\n                </div>\r\n            "));
        return RadPaneOptions;
    }

    static RadPanelItem CreatePanelItem(string text)
    {
        RadPanelItem item = new RadPanelItem();
        item.Text = text;
        return item;
    }

    RadPanelbar BuildPanelbar()
    {
        RadPanelbar1 = new RadPanelbar();
        RadPanelbar1.ID = "RadPanelbar1";
        RadPanelbar1.Skin = "Office2007";
        RadPanelbar1.Width = Unit.Percentage(100);

        RadPanelItem manage = CreatePanelItem("Manage");
        manage.Expanded = true;
        manage.Items.Add(CreatePanelItem("New"));
        manage.Items.Add(CreatePanelItem("Properties"));
        manage.Items.Add(CreatePanelItem("Delete"));
        manage.Items.Add(CreatePanelItem("Run"));
        manage.Items.Add(CreatePanelItem("View Report"));

        RadPanelItem recentlyRun = CreatePanelItem("Recently Run");
        recentlyRun.Expanded = true;

        RadPanelbar1.Items.Add(manage);
        RadPanelbar1.Items.Add(recentlyRun);

        RadPanelbar1.ItemClick += new RadPanelbarEventHandler(RadPanelbar1_ItemClick);
        return RadPanelbar1;
    }

    RadPane BuildContentPane()
    {
        RadPaneContent = new RadPane();
        RadPaneContent.ID = "RadPaneContent";
        RadPaneContent.Height = Unit.Pixel(800);
        RadPaneContent.Width = Unit.Percentage(100);

        AddChildren(RadPaneContent,
            new LiteralControl("\r\n                 "),
            BuildTabStrip(),
            new LiteralControl("\r\n                 "),
            BuildMultiPage(),
            new LiteralControl("\r\n             "));
        return RadPaneContent;
    }

    #endregion

    #region tabs

    static Tab CreateTab(string id, string pageViewId, string text)
    {
        Tab tab = new Tab();
        tab.ID = id;
        tab.PageViewID = pageViewId;
        tab.Text = text;
        return tab;
    }

    RadTabStrip BuildTabStrip()
    {
        RadTabStrip1 = new RadTabStrip();
        RadTabStrip1.ID = "RadTabStrip1";
        RadTabStrip1.Align = TabStripAlign.Left;
        RadTabStrip1.Skin = "Office2007";
        RadTabStrip1.MultiPageID = "RadMultiPage1";
        RadTabStrip1.SelectedIndex = 0;
        RadTabStrip1.Width = Unit.Percentage(99);
        RadTabStrip1.Orientation = RadTabStripOrientation.HorizontalTop;

        Tab1 = CreateTab("Tab1", "Pageview1", "Standard Reports");
        Tab2 = CreateTab("Tab2", "Pageview2", "Watch Item/Transaction Reports");
        Tab3 = CreateTab("Tab3", "Pageview3", "Favorites");

        RadTabStrip1.Tabs.Add(Tab1);
        RadTabStrip1.Tabs.Add(Tab2);
        RadTabStrip1.Tabs.Add(Tab3);
        return RadTabStrip1;
    }

    static PageView CreatePageView(string id, RadGrid grid)
    {
        PageView pageView = new PageView();
        pageView.ID = id;
        pageView.Width = Unit.Percentage(100);
        AddChildren(pageView,
            new LiteralControl("\r\n                       "),
            grid,
            new LiteralControl("\r\n                    "));
        return pageView;
    }

    RadMultiPage BuildMultiPage()
    {
        RadMultiPage1 = new RadMultiPage();
        RadMultiPage1.ID = "RadMultiPage1";
        RadMultiPage1.SelectedIndex = 0;
        RadMultiPage1.Width = Unit.Percentage(100);

        Pageview1 = CreatePageView("Pageview1", BuildStandardReportGrid());
        Pageview2 = CreatePageView("Pageview2", BuildWatchItemReportGrid());
        Pageview3 = CreatePageView("Pageview3", BuildFavoriteReportGrid());

        AddChildren(RadMultiPage1,
            new LiteralControl("\r\n                    "),
            Pageview1,
            new LiteralControl("\r\n                    "),
            Pageview2,
            new LiteralControl("\r\n                    "),
            Pageview3,
            new LiteralControl("\r\n                 "));
        return RadMultiPage1;
    }

    #endregion

    #region report grids

    static RadGrid CreateReportGrid(string id)
    {
        RadGrid grid = new RadGrid();
        grid.ID = id;
        grid.Height = Unit.Pixel(605);
        grid.AllowSorting = true;
        grid.GridLines = System.Web.UI.WebControls.GridLines.Horizontal;
        grid.Width = Unit.Percentage(99);
        grid.Skin = "Office2007";
        grid.HorizontalAlign = HorizontalAlign.Left;
        grid.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
        grid.ShowGroupPanel = true;
        grid.GroupingEnabled = true;
        grid.AutoGenerateColumns = false;
        grid.EnableAJAX = true;

        grid.ClientSettings.AllowDragToGroup = true;
        grid.ClientSettings.EnablePostBackOnRowClick = true;
        grid.ClientSettings.AllowColumnHide = true;
        grid.ClientSettings.Selecting.AllowRowSelect = true;
        grid.ClientSettings.ClientEvents.OnGridCreated = "HideColumn";
        grid.ClientSettings.Scrolling.AllowScroll = true;
        grid.ClientSettings.Scrolling.UseStaticHeaders = false;

        GridTableView view = grid.MasterTableView;
        view.Width = Unit.Percentage(100);

        GridRowIndicatorColumn rowIndicator = new GridRowIndicatorColumn();
        rowIndicator.Visible = false;
        rowIndicator.HeaderStyle.Width = Unit.Pixel(20);
        view.RowIndicatorColumn = rowIndicator;

        GridExpandColumn expandColumn = new GridExpandColumn();
        expandColumn.Resizable = false;
        expandColumn.Visible = false;
        expandColumn.HeaderStyle.Width = Unit.Pixel(20);
        view.ExpandCollapseColumn = expandColumn;

        view.GroupHeaderItemStyle.HorizontalAlign = HorizontalAlign.Left;
        grid.AlternatingItemStyle.HorizontalAlign = HorizontalAlign.Left;
        return grid;
    }

    static void AddBoundColumn(GridTableView view, string field, string headerText)
    {
        GridBoundColumn column = new GridBoundColumn();
        column.DataField = field;
        column.UniqueName = field;
        column.SortExpression = field;
        column.HeaderText = headerText;
        view.Columns.Add(column);
    }

    static void AddDisplayNameGrouping(GridTableView view, string headerText)
    {
        GridGroupByExpression expression = new GridGroupByExpression();

        GridGroupByField groupByField = new GridGroupByField();
        groupByField.FieldName = "DisplayName";
        expression.GroupByFields.Add(groupByField);

        GridGroupByField selectField = new GridGroupByField();
        selectField.FieldName = "DisplayName";
        selectField.HeaderText = headerText;
        expression.SelectFields.Add(selectField);

        view.GroupByExpressions.Add(expression);
    }

    RadGrid BuildStandardReportGrid()
    {
        gridStandardReportList = CreateReportGrid("gridStandardReportList");
        GridTableView view = gridStandardReportList.MasterTableView;
        AddBoundColumn(view, "Status", "Status");
        AddBoundColumn(view, "Favorite", "Favorite");
        AddBoundColumn(view, "DisplayName", "Watch Group Name");
        AddBoundColumn(view, "name", "Report Name");
        AddBoundColumn(view, "Type", "Type");
        AddBoundColumn(view, "DateLastRun", "Last Run Date");
        AddBoundColumn(view, "DateCreated", "Create Date");
        AddBoundColumn(view, "Id", "Id");
        AddBoundColumn(view, "WatchItemId", "WatchItemId");
        AddDisplayNameGrouping(view, "Watch Group Name");

        gridStandardReportList.DataBound += new EventHandler(gridStandardReportList_DataBound);
        gridStandardReportList.NeedDataSource += new GridNeedDataSourceEventHandler(gridStandardReportList_NeedDataSource);
        gridStandardReportList.ItemDataBound += new GridItemEventHandler(gridStandardReportList_ItemDataBound);
        gridStandardReportList.PreRender += new EventHandler(gridStandardReportList_PreRender);
        gridStandardReportList.ItemCommand += new GridCommandEventHandler(gridStandardReportList_ItemCommand);
        return gridStandardReportList;
    }

    RadGrid BuildWatchItemReportGrid()
    {
        gridWatchItemReportList = CreateReportGrid("gridWatchItemReportList");
        GridTableView view = gridWatchItemReportList.MasterTableView;
        AddBoundColumn(view, "Status", "Status");
        AddBoundColumn(view, "Favorite", "Favorite");
        AddBoundColumn(view, "DisplayName", "Watch Item Name");
        AddBoundColumn(view, "name", "Report Name");
        AddBoundColumn(view, "Type", "Type");
        AddBoundColumn(view, "DateLastRun", "Last Run Date");
        AddBoundColumn(view, "DateCreated", "Create Date");
        AddBoundColumn(view, "Id", "Id");
        AddBoundColumn(view, "WatchItemId", "WatchItemId");
        AddDisplayNameGrouping(view, "Watch Item Name");

        gridWatchItemReportList.DataBound += new EventHandler(gridWatchItemReportList_DataBound);
        gridWatchItemReportList.NeedDataSource += new GridNeedDataSourceEventHandler(gridWatchItemReportList_NeedDataSource);
        gridWatchItemReportList.ItemDataBound += new GridItemEventHandler(gridWatchItemReportList_ItemDataBound);
        gridWatchItemReportList.PreRender += new EventHandler(gridWatchItemReportList_PreRender);
        gridWatchItemReportList.ItemCommand += new GridCommandEventHandler(gridWatchItemReportList_ItemCommand);
        gridWatchItemReportList.GroupsChanging += new GridGroupsChangingEventHandler(gridWatchItemReportList_GroupsChanging);
        return gridWatchItemReportList;
    }

    RadGrid BuildFavoriteReportGrid()
    {
        gridFavoriteReportList = CreateReportGrid("gridFavoriteReportList");
        GridTableView view = gridFavoriteReportList.MasterTableView;
        AddBoundColumn(view, "Status", "Status");
        AddBoundColumn(view, "DisplayName", "Watch Item/Group Name");
        AddBoundColumn(view, "name", "Report Name");
        AddBoundColumn(view, "ReportType", "Type");
        AddBoundColumn(view, "DateLastRun", "Last Run Date");
        AddBoundColumn(view, "DateCreated", "Create Date");
        AddBoundColumn(view, "Id", "Id");
        AddBoundColumn(view, "WatchItemId", "WatchItemId");

        gridFavoriteReportList.DataBound += new EventHandler(gridFavoriteReportList_DataBound);
        gridFavoriteReportList.NeedDataSource += new GridNeedDataSourceEventHandler(gridFavoriteReportList_NeedDataSource);
        gridFavoriteReportList.ItemDataBound += new GridItemEventHandler(gridFavoriteReportList_ItemDataBound);
        gridFavoriteReportList.PreRender += new EventHandler(gridFavoriteReportList_PreRender);
        gridFavoriteReportList.ItemCommand += new GridCommandEventHandler(gridFavoriteReportList_ItemCommand);
        return gridFavoriteReportList;
    }

    #endregion

    RadAjaxManager BuildAjaxManager()
    {
        RadAjaxManager1 = new RadAjaxManager();
        RadAjaxManager1.ID = "RadAjaxManager1";
        RadAjaxManager1.DefaultLoadingPanelID = "AjaxLoadingPanel1";

        AjaxUpdatedControl updatedControl = new AjaxUpdatedControl();
        updatedControl.ControlID = "RadPaneContent";
        updatedControl.LoadingPanelID = "AjaxLoadingPanel1";

        AjaxSetting setting = new AjaxSetting();
        setting.AjaxControlID = "ctl00";
        setting.UpdatedControls.Add(updatedControl);

        RadAjaxManager1.AjaxSettings.Add(setting);
        return RadAjaxManager1;
    }
}
