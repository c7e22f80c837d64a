<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TestToolbar.aspx.cs" Inherits="Test_TestToolbar" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
    
                                <telerik:RadToolBar runat="server" ID="RadToolBar1">
                            <Items>
                                <telerik:RadToolBarDropDown runat="server" Text="New">
                                    <Buttons>
                                        <telerik:RadToolBarButton runat="server" ImageUrl="~/images/new.gif" Hidden="False" ButtonText="New Watch Item" CommandName="New Watch Item" Text="New Watch Item" DisplayType="TextImage" ToolTip="New Watch Item">
                                        </telerik:RadToolBarButton>
                                        <telerik:RadToolBarButton runat="server" ImageUrl="~/images/new.gif" Hidden="False" ButtonText="New Transaction" CommandName="New Transaction" Text="New Transaction" DisplayType="TextImage" ToolTip="New Transaction">
                                        </telerik:RadToolBarButton>    
                                    </Buttons>
                                </telerik:RadToolBarDropDown>
                                <telerik:RadToolBarButton runat="server" Text="Properties" ImageUrl="~/images/properties.gif" Hidden="False" ButtonText="Properties" CommandName="Properties" DisplayType="TextImage" ToolTip="Open">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="DeleteWatchItem" ImageUrl="~/images/delete.gif" Hidden="False" ButtonText="Delete" CommandName="DeleteWatchItem" DisplayType="TextImage" ToolTip="Delete">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="RunNow" ImageUrl="~/images/runNow.gif" Hidden="False" ButtonText="Run Now" CommandName="RunNow" DisplayType="TextImage">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="RunAllNow" ImageUrl="~/images/runAllNow.gif" Hidden="False" ButtonText="Run All Now" CommandName="RunAllNow" DisplayType="TextImage" ToolTip="Run All Now">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="Suspend" ImageUrl="~/images/suspend.gif" Hidden="False" ButtonText="Suspend" CommandName="Suspend" DisplayType="TextImage" ToolTip="Suspend">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="Activate" ImageUrl="~/images/activate.gif" Hidden="False" ButtonText="Activate" CommandName="Activate" DisplayType="TextImage" ToolTip="Activate">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="View Output" ImageUrl="~/images/ViewOutput.gif" Hidden="False" ButtonText="View Output" CommandName="ViewOutput" DisplayType="TextImage" ToolTip="View Output">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="Refresh" ImageUrl="~/images/refresh.gif" Hidden="False" ButtonText="Refresh" CommandName="Refresh" DisplayType="TextImage" ToolTip="Refresh">
                                </telerik:RadToolBarButton>
                                <telerik:RadToolBarButton runat="server" Text="ChartOptions" ImageUrl="~/images/chartoptions.gif" Hidden="False" Visible = "false" ButtonText="Chart Options" CommandName="ChartOptions" DisplayType="TextImage" ToolTip="Chart Options">
                                </telerik:RadToolBarButton>
                            </Items>
                            <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
                        </telerik:RadToolBar>

        <telerik:RadScriptManager runat="server" ID="RadScriptManager1">
                    </telerik:RadScriptManager>
    
    </div>
    </form>
</body>
</html>
