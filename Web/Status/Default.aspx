<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Status_Default" Title="Status Report" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="RadSplitter.Net2" Namespace="Telerik.WebControls" TagPrefix="radspl" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <telerik:RadScriptManager ID="RadScriptManager1" runat="server" EnableTheming="False" />     
    <h2>Status</h2>
           <radspl:RadSplitter ID="RadSplitter1" runat="server" Height="675px" Width="100%">
            <radspl:RadPane ID="RadPaneTreeView" runat="server" Height="750px" Width="160px">

                <telerik:RadTreeView ID="treeManager" runat="server" AutoPostBack="True" SingleExpandPath="True" Width="100%" Height="750px" OnNodeClick="treeManager_NodeClick">
                    <Nodes>
                        <telerik:RadTreeNode runat="server" DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Master Status Report" />
                        <telerik:RadTreeNode runat="server" DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Watch Groups" />
                    </Nodes>
                </telerik:RadTreeView>

            </radspl:RadPane>
            <radspl:RadSplitBar ID="RadSplitBar1" runat="server" />
            <radspl:RadPane ID="RadPaneOutput" runat="server" Height="900px" Width="87%">
                <asp:Panel ID="outputPanel" runat="server">
                    <asp:Literal ID="outputLiteral" runat="server"></asp:Literal>
                </asp:Panel>
             </radspl:RadPane>
        </radspl:RadSplitter>


</asp:Content>
