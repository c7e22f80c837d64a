<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TestGridAjax.aspx.cs" Inherits="test_testgridajax_aspx" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>
<%@ Register Assembly="RadSplitter.Net2" Namespace="Telerik.WebControls" TagPrefix="radspl" %>
<%@ Register Assembly="RadGrid.Net2" Namespace="Telerik.WebControls" TagPrefix="radG" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Untitled Page</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
    <h2>Manager</h2>
    <table width="100%" cellspacing=0><tr><td align=left style="width: 1197px">
    <table width="100%" cellspacing=0>
        <tr>
            <td align=left>
            </td>
            <td align=right>
                <radA:AjaxLoadingPanel ID="AjaxLoadingPanel1" runat="server" Height="25px" IsSticky="true">
                    <asp:Image ID="Image1" runat="server" AlternateText="Loading..." ImageUrl="~/images/LoadingProgressBar.gif" CssClass="UpdateImage" /> Updating...
                </radA:AjaxLoadingPanel>
            </td>
        </tr>
    </table>
            
        <radspl:RadSplitter ID="RadSplitter1" runat="server" Height="570px" Width="1008px">
            <radspl:RadPane ID="RadPaneTreeView" runat="server" Height="620px" Width="200px">

            Placeholder</radspl:RadPane>
            <radspl:RadSplitBar ID="RadSplitBar1" runat="server" />
            <radspl:RadPane ID="RadPaneGrid" runat="server" Height="568px" Width="800px">
            
             <radspl:RadSplitter ID="RadSplitter2" runat="server" Height="620px" Width="1008px" Orientation="Horizontal">
                <radspl:RadPane ID="RadPaneWatchList" runat="server" Height="240px">
                    <asp:Panel ID="panelWatchList" runat="server">
                      <radG:RadGrid ID="gridWatchList" runat="server" AllowPaging="True" AllowSorting="True" EnableAJAX="False" GridLines="None" Width="97%" Skin="Outlook2007" HorizontalAlign="Left" GroupingEnabled="False" OnInit="gridWatchList_Init" OnSelectedIndexChanged="gridWatchList_SelectedIndexChanged" OnItemEvent="gridWatchList_ItemEvent" OnItemCommand="gridWatchList_ItemCommand">
                          <ClientSettings EnablePostBackOnRowClick="True" AllowColumnsReorder="True" ReorderColumnsOnClient="True" AllowColumnHide="True">
                              <Selecting AllowRowSelect="True" />
                          </ClientSettings>
                          <MasterTableView>
                              <ExpandCollapseColumn Visible="False" Resizable="False">
                                  <HeaderStyle Width="20px" />
                              </ExpandCollapseColumn>
                              <RowIndicatorColumn Visible="False">
                                  <HeaderStyle Width="20px" />
                              </RowIndicatorColumn>
                              <Columns>
                                  <radG:GridBoundColumn UniqueName="column">
                                  </radG:GridBoundColumn>
                                  <radG:GridHyperLinkColumn UniqueName="column">
                                  </radG:GridHyperLinkColumn>
                              </Columns>
                          </MasterTableView>
                      </radG:RadGrid>
                    </asp:Panel>
                    </radspl:RadPane>
                <radspl:RadSplitBar ID="RadSplitBar2" runat="server" />
                <radspl:RadPane ID="RadPaneChart" runat="server" Height="378px" Width="800px">
                    <asp:Panel ID="panelChart" runat="server">
                    </asp:Panel>
                </radspl:RadPane>
             </radspl:RadSplitter>

             </radspl:RadPane>
        </radspl:RadSplitter>


    <div class="footer" Height="25px">
    </div>

        <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
            <AjaxSettings>
                <radA:AjaxSetting AjaxControlID="panelWatchList">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="chartPerformance" LoadingPanelID="AjaxLoadingPanel1" />
                    </UpdatedControls>
                </radA:AjaxSetting>
            </AjaxSettings>
        </radA:RadAjaxManager>

    </td></tr></table>
    </div>
    </form>
</body>
</html>
