public partial class test_testgridajax_aspx
{
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanel1;
    protected global::Telerik.WebControls.RadPane RadPaneTreeView;
    protected global::Telerik.WebControls.RadSplitBar RadSplitBar1;
    protected global::Telerik.WebControls.RadGrid gridWatchList;
    protected global::System.Web.UI.WebControls.Panel panelWatchList;
    protected global::Telerik.WebControls.RadPane RadPaneWatchList;
    protected global::Telerik.WebControls.RadSplitBar RadSplitBar2;
    protected global::System.Web.UI.WebControls.Panel panelChart;
    protected global::Telerik.WebControls.RadPane RadPaneChart;
    protected global::Telerik.WebControls.RadSplitter RadSplitter2;
    protected global::Telerik.WebControls.RadPane RadPaneGrid;
    protected global::Telerik.WebControls.RadSplitter RadSplitter1;
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
