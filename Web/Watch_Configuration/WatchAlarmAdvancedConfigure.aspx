<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="WatchAlarmAdvancedConfigure.aspx.cs" Inherits="Watch_Configuration_WatchAlarmAdvancedConfigure" Title="WebWatchBot Online - Configure New Trigger Rule" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        <asp:Label ID="lblPageTitle" runat="server" Text="Configure New Trigger Rule"></asp:Label>&nbsp;</h2>
    <br /><br />
        <table class="wireFrame" width="360" align="center">
            <tr>
                <td align="left">
                    Number of consecutive failed responses to trigger alarm<br />
                    <asp:TextBox ID="alarmAmt" runat="server" AutoPostBack="True" OnTextChanged="alarmAmt_TextChanged"></asp:TextBox>
                    <asp:Label ID="lblAlarmAmtError" runat="server" ForeColor="Red"></asp:Label><br />
                    <br />
                    Frequency - How often to monitor AFTER number of consequtive failures above is reached<br />
                    <asp:TextBox ID="interval" runat="server"></asp:TextBox>&nbsp;
                    <asp:DropDownList ID="intervalUOM" runat="server">
                        <asp:ListItem>Seconds</asp:ListItem>
                        <asp:ListItem>Minutes</asp:ListItem>
                        <asp:ListItem>Hours</asp:ListItem>
                    </asp:DropDownList><br />
                    <br />
                    <asp:Button ID="btnActions" runat="server" Text="Actions" OnClick="btnActions_Click" /></td>
    </tr>
            <tr>
                <td align="right">
                   </td>
            </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
            <AjaxSettings>
                <radA:AjaxSetting AjaxControlID="alarmAmt">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="alarmAmt" />
                        <radA:AjaxUpdatedControl ControlID="lblAlarmAmtError" />
                    </UpdatedControls>
                </radA:AjaxSetting>
            </AjaxSettings>
        </radA:RadAjaxManager>&nbsp;</p>
</asp:Content>
