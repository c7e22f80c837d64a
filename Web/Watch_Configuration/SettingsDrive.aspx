<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsDrive.aspx.cs" Inherits="Watch_Configuration_SettingsDrive" Title="WebWatchBot Online - Drive Settings" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <h2>Drive Settings</h2>
    <table class="wireFrame" width="503" align="center">
        <tr>
            <td align="left">
                <h4>Drive Letter</h4>
                <asp:TextBox ID="letter" runat="server" Width="470px"></asp:TextBox><br />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="letter"
                    Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Drive letter is required</asp:RequiredFieldValidator></td>
        </tr>
        <tr>
            <td align="left">
                <h4>Verification - Disk usage must be...</h4>
                <table width="97%">
                    <tr>
                        <td>Total</td>
                        <td>
                            <asp:DropDownList ID="totalOperand" runat="server">
                                <asp:ListItem>less than</asp:ListItem>
                                <asp:ListItem>equal to</asp:ListItem>
                                <asp:ListItem Selected="True">greater than</asp:ListItem>
                            </asp:DropDownList></td>
                        <td><asp:TextBox ID="total" runat="server" Text="0"></asp:TextBox></td>
                        <td>
                            <asp:DropDownList ID="totalUOM" runat="server" AutoPostBack="True" OnSelectedIndexChanged="totalUOM_SelectedIndexChanged">
                                <asp:ListItem Value="0">KB</asp:ListItem>
                                <asp:ListItem Value="1">MB</asp:ListItem>
                                <asp:ListItem Selected="True" Value="2">GB</asp:ListItem>
                            </asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td>Free</td>
                        <td>
                            <asp:DropDownList ID="freeOperand" runat="server">
                                <asp:ListItem>less than</asp:ListItem>
                                <asp:ListItem>equal to</asp:ListItem>
                                <asp:ListItem Selected="True">greater than</asp:ListItem>
                            </asp:DropDownList></td>
                        <td><asp:TextBox ID="free" runat="server" Text="0"></asp:TextBox></td>
                        <td>
                            <asp:DropDownList ID="freeUOM" runat="server" AutoPostBack="True" OnSelectedIndexChanged="freeUOM_SelectedIndexChanged">
                                <asp:ListItem Value="0">KB</asp:ListItem>
                                <asp:ListItem Value="1">MB</asp:ListItem>
                                <asp:ListItem Selected="True" Value="2">GB</asp:ListItem>
                            </asp:DropDownList></td>
                    </tr>
                    <tr>
                        <td>Available</td>
                        <td>
                            <asp:DropDownList ID="availableOperand" runat="server">
                                <asp:ListItem>less than</asp:ListItem>
                                <asp:ListItem>equal to</asp:ListItem>
                                <asp:ListItem Selected="True">greater than</asp:ListItem>
                            </asp:DropDownList></td>
                        <td><asp:TextBox ID="available" runat="server" Text="0"></asp:TextBox></td>
                        <td>
                            <asp:DropDownList ID="availableUOM" runat="server" AutoPostBack="True" OnSelectedIndexChanged="availableUOM_SelectedIndexChanged">
                                <asp:ListItem Value="0">KB</asp:ListItem>
                                <asp:ListItem Value="1">MB</asp:ListItem>
                                <asp:ListItem Selected="True" Value="2">GB</asp:ListItem>
                            </asp:DropDownList></td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="right">
                <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" /></td>
        </tr>
    </table>
    <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <radA:AjaxSetting AjaxControlID="totalUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="total" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="freeUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="free" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="availableUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="available" />
                </UpdatedControls>
            </radA:AjaxSetting>
        </AjaxSettings>
    </radA:RadAjaxManager>
</asp:Content>
