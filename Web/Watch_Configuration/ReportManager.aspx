<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="ReportManager.aspx.cs" Inherits="Watch_Configuration_ReportManager" Title="WebWatchBot Online - Report Manager" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        Ping Settings</h2>
    <br /><br />
        <table class="wireFrame" width="400">
            <tr>
                <td>
                    <table class="wireFrame" width="380">
                        <tr>
                            <td align="left">
                                 Number of echo requests to send
                                <asp:TextBox ID="echoCount" runat="server" Columns="3"></asp:TextBox>
                                <br />
                                            <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="echoCount" Display="Dynamic" ErrorMessage="RangeValidator" MaximumValue="999" MinimumValue="1" Type="Integer">Please enter a value between 1 and 999</asp:RangeValidator>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="echoCount" Display="Dynamic" ErrorMessage="RequiredFieldValidator">Please enter a value between 1 and 999</asp:RequiredFieldValidator>
                            <p>
                                <asp:CheckBox ID="allFail" runat="server" Text="If one echo request fails, all considered to have failed" />&nbsp;
                                <br />
                            </p>
                           </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
