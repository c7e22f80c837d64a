using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Watch_Configuration_Manager : System.Web.SessionState.IRequiresSessionState
{
   protected Telerik.Web.UI.RadScriptManager ScriptManager1;
   protected Telerik.Web.UI.RadToolBar RadToolBar1;
   protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
   protected Telerik.WebControls.RadSplitter RadSplitter1;
   protected Telerik.WebControls.RadPane RadPaneTreeView;
   protected Telerik.Web.UI.RadTreeView treeManager;
   protected Telerik.WebControls.RadSplitBar RadSplitBar1;
   protected Telerik.WebControls.RadPane RadPaneGrid;
   protected Telerik.WebControls.RadSplitter RadSplitter2;
   protected Telerik.WebControls.RadPane RadPaneWatchList;
   protected System.Web.UI.WebControls.Panel panelWatchList;
   protected Telerik.WebControls.RadGrid gridWatchList;
   protected Telerik.WebControls.RadSplitBar RadSplitBar2;
   protected Telerik.WebControls.RadPane RadPaneChart;
   protected Telerik.WebControls.RadTabStrip RadTabStrip1;
   protected Telerik.WebControls.Tab Tab1;
   protected Telerik.WebControls.Tab Tab3;
   protected Telerik.WebControls.RadMultiPage RadMultiPage1;
   protected Telerik.WebControls.PageView Pageview1;
   protected System.Web.UI.WebControls.Panel panelLog;
   protected System.Web.UI.WebControls.Literal litLog;
   protected Telerik.WebControls.PageView Pageview3;
   protected System.Web.UI.WebControls.Panel panelChart;

   protected override void OnPreInit(EventArgs e)
   {
      MasterPageFile = "~/WebWatchBot.master";
      Title = "WebWatchBot Online - Manager";
      base.OnPreInit(e);
   }

   protected override void OnInit(EventArgs e)
   {
      Control content = Master.FindControl("ContentPlaceHolder2");
      BuildLayout(content);
      base.OnInit(e);
   }

   private void BuildLayout(Control content)
   {
      // Script manager
      ScriptManager1 = new Telerik.Web.UI.RadScriptManager();
      ScriptManager1.ID = "ScriptManager1";
      ScriptManager1.EnableTheming = true;
      content.Controls.Add(ScriptManager1);

      // Tool bar
      RadToolBar1 = new Telerik.Web.UI.RadToolBar();
      RadToolBar1.ID = "RadToolBar1";
      RadToolBar1.Skin = "Office2007";

      Telerik.Web.UI.RadToolBarDropDown dropDownNew = new Telerik.Web.UI.RadToolBarDropDown();
      dropDownNew.Text = "New";
      dropDownNew.ImageUrl = "~/images/new.gif";
      dropDownNew.Buttons.Add(CreateToolBarButton("New Watch Item", "NewWatchItem", "~/images/new.gif", "Watch Item", "New Watch Item"));
      dropDownNew.Buttons.Add(CreateToolBarButton("New Transaction", "NewTransaction", "~/images/new.gif", "New Transaction", "Transaction"));
      dropDownNew.Buttons.Add(CreateToolBarButton("New Watch Group", "NewWatchGroup", "~/images/new.gif", "New Watch Group", "Watch Group"));
      RadToolBar1.Items.Add(dropDownNew);

      Telerik.Web.UI.RadToolBarDropDown dropDownProperties = new Telerik.Web.UI.RadToolBarDropDown();
      dropDownProperties.ImageUrl = "~/images/properties.gif";
      dropDownProperties.Text = "Properties";
      dropDownProperties.ToolTip = "Open";
      dropDownProperties.Buttons.Add(CreateToolBarButton("Watch Item", "PropertiesWatchItem", null, null, null));
      dropDownProperties.Buttons.Add(CreateToolBarButton("Transaction", "PropertiesTransaction", null, null, null));
      dropDownProperties.Buttons.Add(CreateToolBarButton("Watch Group", "PropertiesWatchGroup", null, null, null));
      RadToolBar1.Items.Add(dropDownProperties);

      Telerik.Web.UI.RadToolBarDropDown dropDownDelete = new Telerik.Web.UI.RadToolBarDropDown();
      dropDownDelete.ImageUrl = "~/images/delete.gif";
      dropDownDelete.Text = "Delete";
      dropDownDelete.Buttons.Add(CreateToolBarButton("Watch Item", "DeleteWatchItem", null, null, null));
      dropDownDelete.Buttons.Add(CreateToolBarButton("Transaction", "DeleteTransaction", null, null, null));
      dropDownDelete.Buttons.Add(CreateToolBarButton("Watch Group", "DeleteWatchGroup", null, null, null));
      RadToolBar1.Items.Add(dropDownDelete);

      RadToolBar1.Items.Add(CreateToolBarButton("RunNow", "RunNow", "~/images/runNow.gif", null, "Run Now"));
      RadToolBar1.Items.Add(CreateToolBarButton("Run All Now", "RunAllNow", "~/images/runAllNow.gif", "Run All Now", "Run All Now"));
      RadToolBar1.Items.Add(CreateToolBarButton("Suspend", "Suspend", "~/images/suspend.gif", "Suspend", "Suspend"));
      RadToolBar1.Items.Add(CreateToolBarButton("Activate", "Activate", "~/images/activate.gif", "Activate", "Activate"));
      RadToolBar1.Items.Add(CreateToolBarButton("View Output", "ViewOutput", "~/images/ViewOutput.gif", "View Output", "View Output"));
      RadToolBar1.Items.Add(CreateToolBarButton("Refresh", "Refresh", "~/images/refresh.gif", "Refresh", "Refresh"));
      Telerik.Web.UI.RadToolBarButton buttonChartOptions = CreateToolBarButton("ChartOptions", "ChartOptions", "~/images/chartoptions.gif", "Chart Options", "Chart Options");
      buttonChartOptions.Visible = false;
      RadToolBar1.Items.Add(buttonChartOptions);

      RadToolBar1.CollapseAnimation.Type = Telerik.Web.UI.AnimationType.OutQuint;
      RadToolBar1.CollapseAnimation.Duration = 200;
      RadToolBar1.ButtonClick += RadToolBar1_ButtonClick;
      content.Controls.Add(RadToolBar1);

      // Loading panel
      RadAjaxLoadingPanel1 = new Telerik.Web.UI.RadAjaxLoadingPanel();
      RadAjaxLoadingPanel1.ID = "RadAjaxLoadingPanel1";
      RadAjaxLoadingPanel1.Height = Unit.Pixel(75);
      RadAjaxLoadingPanel1.Width = Unit.Pixel(75);
      RadAjaxLoadingPanel1.Controls.Add(new LiteralControl(" Updating...<img alt=\"Loading...\" src='"
         + Telerik.Web.UI.RadAjaxLoadingPanel.GetWebResourceUrl(this, "Telerik.Web.UI.Skins.Default.Ajax.loading.gif")
         + "' style=\"border: 0px;\" />"));
      content.Controls.Add(RadAjaxLoadingPanel1);

      // Filter tree
      treeManager = new Telerik.Web.UI.RadTreeView();
      treeManager.ID = "treeManager";
      treeManager.Attributes["AutoPostBack"] = "True";
      treeManager.SingleExpandPath = true;
      treeManager.Width = Unit.Percentage(100);
      treeManager.Height = Unit.Pixel(650);
      treeManager.ClientIDMode = ClientIDMode.AutoID;
      treeManager.Attributes["ClientID"] = "treeManager";

      Telerik.Web.UI.RadTreeNode nodeStatus = AddTreeNode(treeManager.Nodes, "Filters: Status", true);
      nodeStatus.Checkable = false;
      nodeStatus.Expanded = true;
      AddTreeNode(nodeStatus.Nodes, "All", true);
      AddTreeNode(nodeStatus.Nodes, "Active", false);
      AddTreeNode(nodeStatus.Nodes, "Suspended", true);
      AddTreeNode(nodeStatus.Nodes, "Down", true);
      AddTreeNode(nodeStatus.Nodes, "Up", true);

      Telerik.Web.UI.RadTreeNode nodeType = AddTreeNode(treeManager.Nodes, "Filters: Type", true);
      nodeType.Expanded = true;

      Telerik.Web.UI.RadTreeNode nodeApplication = AddTreeNode(nodeType.Nodes, "Application", true);
      nodeApplication.Expanded = true;
      AddTreeNode(nodeApplication.Nodes, "HTTP", true);
      AddTreeNode(nodeApplication.Nodes, "HTTPS", true);
      AddTreeNode(nodeApplication.Nodes, "Database", true);
      AddTreeNode(nodeApplication.Nodes, "Transactions", true);

      Telerik.Web.UI.RadTreeNode nodeSystem = AddTreeNode(nodeType.Nodes, "System", false);
      nodeSystem.Expanded = true;
      AddTreeNode(nodeSystem.Nodes, "SMTP (Outgoing Mail Server)", true);
      AddTreeNode(nodeSystem.Nodes, "SMTPS (Simple Mail Transfer Protocol Secure)", true);
      AddTreeNode(nodeSystem.Nodes, "POP3 (Incoming Mail Server)", true);
      AddTreeNode(nodeSystem.Nodes, "IMAP", true);
      AddTreeNode(nodeSystem.Nodes, "IMAPS", true);
      AddTreeNode(nodeSystem.Nodes, "Email Round Trip", true);
      AddTreeNode(nodeSystem.Nodes, "FTP (File Transfer Protocol)", true);
      AddTreeNode(nodeSystem.Nodes, "DNS (Domain Name Service)", true);
      AddTreeNode(nodeSystem.Nodes, "File", true);
      AddTreeNode(nodeSystem.Nodes, "Disk Usage", true);
      AddTreeNode(nodeSystem.Nodes, "Performance Counter", true);
      AddTreeNode(nodeSystem.Nodes, "Process (Windows)", true);
      AddTreeNode(nodeSystem.Nodes, "Service (Windows)", true);
      AddTreeNode(nodeSystem.Nodes, "Event Log", true);
      AddTreeNode(nodeSystem.Nodes, "Custom", true);

      Telerik.Web.UI.RadTreeNode nodeNetwork = AddTreeNode(nodeType.Nodes, "Network", true);
      nodeNetwork.Expanded = true;
      AddTreeNode(nodeNetwork.Nodes, "Ping", true);
      AddTreeNode(nodeNetwork.Nodes, "Port", true);
      AddTreeNode(nodeNetwork.Nodes, "Trace Route", true);
      AddTreeNode(nodeNetwork.Nodes, "SNMP (Simple Network Management Protocol)", true);

      Telerik.Web.UI.RadTreeNode nodeGroups = AddTreeNode(treeManager.Nodes, "Groups", true);
      nodeGroups.Expanded = true;

      treeManager.NodeClick += treeManager_NodeClick;

      RadPaneTreeView = new Telerik.WebControls.RadPane();
      RadPaneTreeView.ID = "RadPaneTreeView";
      RadPaneTreeView.Height = Unit.Pixel(650);
      RadPaneTreeView.Width = Unit.Pixel(200);
      RadPaneTreeView.Controls.Add(treeManager);

      RadSplitBar1 = new Telerik.WebControls.RadSplitBar();
      RadSplitBar1.ID = "RadSplitBar1";

      // Watch list grid
      gridWatchList = new Telerik.WebControls.RadGrid();
      gridWatchList.ID = "gridWatchList";
      gridWatchList.AllowSorting = true;
      gridWatchList.GridLines = GridLines.None;
      gridWatchList.Width = Unit.Percentage(99);
      gridWatchList.Skin = "Office2007";
      gridWatchList.HorizontalAlign = HorizontalAlign.Left;
      gridWatchList.ClientSettings.EnablePostBackOnRowClick = true;
      gridWatchList.ClientSettings.AllowColumnHide = true;
      gridWatchList.ClientSettings.Selecting.AllowRowSelect = true;
      gridWatchList.ClientSettings.ClientEvents.OnGridCreated = "HideColumn";
      gridWatchList.MasterTableView.ExpandCollapseColumn.Visible = false;
      gridWatchList.MasterTableView.ExpandCollapseColumn.Resizable = false;
      gridWatchList.MasterTableView.ExpandCollapseColumn.HeaderStyle.Width = Unit.Pixel(20);
      gridWatchList.MasterTableView.RowIndicatorColumn.Visible = false;
      gridWatchList.MasterTableView.RowIndicatorColumn.HeaderStyle.Width = Unit.Pixel(20);
      gridWatchList.DataBound += gridWatchList_DataBound;
      gridWatchList.NeedDataSource += gridWatchList_NeedDataSource;
      gridWatchList.ItemDataBound += gridWatchList_ItemDataBound;
      gridWatchList.PreRender += gridWatchList_PreRender;
      gridWatchList.ItemCommand += gridWatchList_ItemCommand;
      gridWatchList.Init += gridWatchList_Init;

      panelWatchList = new System.Web.UI.WebControls.Panel();
      panelWatchList.ID = "panelWatchList";
      panelWatchList.Controls.Add(gridWatchList);

      RadPaneWatchList = new Telerik.WebControls.RadPane();
      RadPaneWatchList.ID = "RadPaneWatchList";
      RadPaneWatchList.Height = Unit.Pixel(240);
      RadPaneWatchList.Width = Unit.Pixel(834);
      RadPaneWatchList.Controls.Add(panelWatchList);

      RadSplitBar2 = new Telerik.WebControls.RadSplitBar();
      RadSplitBar2.ID = "RadSplitBar2";
      RadSplitBar2.EnableResize = false;

      // Log and chart tabs
      RadTabStrip1 = new Telerik.WebControls.RadTabStrip();
      RadTabStrip1.ID = "RadTabStrip1";
      RadTabStrip1.Skin = "Office2007";
      RadTabStrip1.MultiPageID = "RadMultiPage1";
      RadTabStrip1.Width = Unit.Percentage(100);
      RadTabStrip1.ReorderTabRows = false;

      Tab1 = new Telerik.WebControls.Tab();
      Tab1.ID = "Tab1";
      Tab1.PageViewID = "Pageview1";
      Tab1.Text = "Log";
      RadTabStrip1.Tabs.Add(Tab1);

      Tab3 = new Telerik.WebControls.Tab();
      Tab3.ID = "Tab3";
      Tab3.PageViewID = "Pageview3";
      Tab3.Text = "Performance Chart";
      Tab3.Visible = false;
      RadTabStrip1.Tabs.Add(Tab3);
      RadTabStrip1.SelectedIndex = 0;

      litLog = new System.Web.UI.WebControls.Literal();
      litLog.ID = "litLog";
      string spacer = new StringBuilder().Insert(0, "&#160;", 43).ToString();
      litLog.Text = spacer + " \r\n" + spacer + "\r\n";

      panelLog = new System.Web.UI.WebControls.Panel();
      panelLog.ID = "panelLog";
      panelLog.Height = Unit.Pixel(353);
      panelLog.Width = Unit.Percentage(100);
      panelLog.Wrap = false;
      panelLog.BorderStyle = BorderStyle.None;
      panelLog.BorderWidth = Unit.Pixel(0);
      panelLog.ScrollBars = ScrollBars.Vertical;
      panelLog.Controls.Add(litLog);

      Pageview1 = new Telerik.WebControls.PageView();
      Pageview1.ID = "Pageview1";
      Pageview1.Width = Unit.Percentage(100);
      Pageview1.BorderStyle = BorderStyle.None;
      Pageview1.Controls.Add(panelLog);

      panelChart = new System.Web.UI.WebControls.Panel();
      panelChart.ID = "panelChart";

      Pageview3 = new Telerik.WebControls.PageView();
      Pageview3.ID = "Pageview3";
      Pageview3.Height = Unit.Pixel(1);
      Pageview3.Width = Unit.Pixel(498);
      Pageview3.Controls.Add(panelChart);

      RadMultiPage1 = new Telerik.WebControls.RadMultiPage();
      RadMultiPage1.ID = "RadMultiPage1";
      RadMultiPage1.Attributes["style"] = "BORDER-RIGHT: rgb(145,155,156) 1px solid; BORDER-TOP: rgb(145,155,156) 0px solid; MARGIN-TOP: -2px; BORDER-LEFT: rgb(145,155,156) 1px solid; BORDER-BOTTOM: rgb(145,155,156) 1px solid";
      RadMultiPage1.Width = Unit.Percentage(100);
      RadMultiPage1.BorderStyle = BorderStyle.None;
      RadMultiPage1.Controls.Add(Pageview1);
      RadMultiPage1.Controls.Add(Pageview3);
      RadMultiPage1.SelectedIndex = 0;

      RadPaneChart = new Telerik.WebControls.RadPane();
      RadPaneChart.ID = "RadPaneChart";
      RadPaneChart.Height = Unit.Pixel(378);
      RadPaneChart.Width = Unit.Percentage(100);
      RadPaneChart.Scrolling = Telerik.WebControls.RadSplitterPaneScrolling.None;
      RadPaneChart.CssClass = "ApplyPosition";
      RadPaneChart.Controls.Add(RadTabStrip1);
      RadPaneChart.Controls.Add(RadMultiPage1);

      RadSplitter2 = new Telerik.WebControls.RadSplitter();
      RadSplitter2.ID = "RadSplitter2";
      RadSplitter2.Height = Unit.Pixel(620);
      RadSplitter2.Width = Unit.Pixel(834);
      RadSplitter2.Orientation = Telerik.WebControls.RadSplitterOrientation.Horizontal;
      RadSplitter2.Items.Add(RadPaneWatchList);
      RadSplitter2.Items.Add(RadSplitBar2);
      RadSplitter2.Items.Add(RadPaneChart);

      RadPaneGrid = new Telerik.WebControls.RadPane();
      RadPaneGrid.ID = "RadPaneGrid";
      RadPaneGrid.Height = Unit.Pixel(800);
      RadPaneGrid.Width = Unit.Percentage(100);
      RadPaneGrid.Controls.Add(RadSplitter2);

      RadSplitter1 = new Telerik.WebControls.RadSplitter();
      RadSplitter1.ID = "RadSplitter1";
      RadSplitter1.Height = Unit.Pixel(650);
      RadSplitter1.Width = Unit.Percentage(100);
      RadSplitter1.Items.Add(RadPaneTreeView);
      RadSplitter1.Items.Add(RadSplitBar1);
      RadSplitter1.Items.Add(RadPaneGrid);
      content.Controls.Add(RadSplitter1);
   }

   private Telerik.Web.UI.RadToolBarButton CreateToolBarButton(string text, string commandName, string imageUrl, string toolTip, string buttonText)
   {
      Telerik.Web.UI.RadToolBarButton button = new Telerik.Web.UI.RadToolBarButton();
      button.Text = text;
      button.CommandName = commandName;
      if (imageUrl != null)
         button.ImageUrl = imageUrl;
      if (toolTip != null)
         button.ToolTip = toolTip;
      if (buttonText != null)
      {
         button.Attributes["ButtonText"] = buttonText;
         button.Attributes["DisplayType"] = "TextImage";
         button.Attributes["Hidden"] = "False";
      }
      return button;
   }

   private Telerik.Web.UI.RadTreeNode AddTreeNode(Telerik.Web.UI.RadTreeNodeCollection nodes, string text, bool locked)
   {
      Telerik.Web.UI.RadTreeNode node = new Telerik.Web.UI.RadTreeNode();
      node.Text = text;
      if (locked)
      {
         node.Attributes["DragEnabled"] = "False";
         node.Attributes["DropEnabled"] = "False";
         node.Attributes["EditEnabled"] = "False";
      }
      nodes.Add(node);
      return node;
   }
}
