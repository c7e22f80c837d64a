<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsSmtps.aspx.cs" Inherits="Watch_Configuration_SettingsSmtps" Title="WebWatchBot Online - SMTPS Settings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        SMTPS Settings</h2>
        <table class="wireFrame" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                Addressing - Required</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=right width="100" style="height: 45px">To Address:</td>
                                <td align=left style="height: 45px"><asp:TextBox ID="ToAddress" runat="server" Width="400px"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ToAddress" Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Enter an email address</asp:RequiredFieldValidator></td>
                        </tr>
                         <tr>
                                <td align=right width="100">From Address:</td>
                                <td align=left><asp:TextBox ID="FromAddress" runat="server" Width="400px"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="FromAddress" Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Enter an email address</asp:RequiredFieldValidator></td>
                        </tr>
                   </table>
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                    Message - Optional</h4>
                            </td>
                        </tr>
                        <tr><td align=right width="100">Subject:</td>
                        <td align=left><asp:TextBox ID="Subject" runat="server" Width="400px" Text="Test: WebWatchBot Monitoring"></asp:TextBox></td></tr>
                        <tr><td colspan="2">Message Body:<br />
                        <asp:TextBox ID="Body" runat="server" Width="502px" Rows="3" TextMode="MultiLine" Text="Test: WebWatchBot Monitoring. OK to delete."></asp:TextBox></td></tr>
                    </table>
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                Authentication - Optional</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=right width="100">Username:</td>
                                <td align=left><asp:TextBox ID="username" runat="server" Width="400px"></asp:TextBox></td>
                        </tr>
                         <tr>
                                <td align=right width="100">Password:</td>
                                <td align=left><asp:TextBox ID="password" runat="server" Width="400px" TextMode="Password"></asp:TextBox></td>
                        </tr>
                    </table>
                    <table class="wireFrame">
                        <tr>
                            <td>
                                <asp:CheckBox ID="TestMode" runat="server" Text="Don't Send Message (A connection and handshaking is performed with the SMTPS server but no message is sent )" Width="508px" /></td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
