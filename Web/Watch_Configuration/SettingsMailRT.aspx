<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true"
    CodeBehind="SettingsMailRT.aspx.cs" Inherits="Watch_Configuration_SettingsMailRT"
    Title="WebWatchBot Online - Email Round Trip Settings" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">

    <h2>Email Round Trip Settings</h2>
    <table class="wireFrame" align="center" width="610">
        <tr>
            <td style="height: 45px" align="left">
                <table class="wireFrame" width="580">
                    <tr>
                        <td colspan="2">
                            <h4>Optional</h4>
                        </td>
                    </tr>
                    <tr>
                        <td align="right" width="300">Delay (between send & receive)</td>
                        <td align="left">
                            <asp:TextBox ID="delay" runat="server" Width="100px"></asp:TextBox><br />
                    </tr>
                </table>
                <table class="wireFrame" width="580">
                    <tr>
                        <td>
                            <h4>Configuration - Required</h4>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            <table class="wireFrame" width="530">
                                <tr>
                                    <td>
                                        <h4>Outgoing Server (SMTP, SMTPS)</h4>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Type</td>
                                    <td align="left">
                                        <asp:DropDownList ID="outgoingType" runat="server">
                                            <asp:ListItem Text="SMTP" Value="3"></asp:ListItem>
                                            <asp:ListItem Text="SMTPS" Value="20"></asp:ListItem>
                                        </asp:DropDownList>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Server</td>
                                    <td align="left">
                                        <asp:TextBox ID="outgoingServer" runat="server" Width="300px"></asp:TextBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Port</td>
                                    <td align="left">
                                        <asp:TextBox ID="outgoingPort" runat="server" Width="100px"></asp:TextBox>
                                        <asp:Button ID="outgoingSettings" runat="server" Text="More" OnClick="outgoingSettings_Click" />
                                    </td>
                                    <td></td>
                                </tr>
                                <tr>
                                    <td></td>
                                </tr>
                            </table>

                        </td>
                    </tr>
                    <tr>
                        <td>
                            <table class="wireFrame" width="530">
                                <tr>
                                    <td colspan="3">
                                        <h4>Incoming Server (SMTP, SMTPS)</h4>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Type</td>
                                    <td align="left">
                                        <asp:DropDownList ID="incomingType" runat="server">
                                            <asp:ListItem Value="4" Text="POP3"></asp:ListItem>
                                            <asp:ListItem Value="21" Text="IMAP"></asp:ListItem>
                                            <asp:ListItem Value="22" Text="IMAPS"></asp:ListItem>
                                        </asp:DropDownList>
                                    </td>
                                    <td>&nbsp;</td>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Server</td>
                                    <td align="left">
                                        <asp:TextBox ID="incomingServer" runat="server" Width="300px"></asp:TextBox>
                                    </td>
                                    <td>&nbsp;</td>
                                </tr>
                                <tr>
                                    <td align="right" width="300">Port</td>
                                    <td align="left">
                                        <asp:TextBox ID="incomingPort" runat="server" Width="100px"></asp:TextBox>
                                        <asp:Button ID="incomingSettings" runat="server" Text="More" OnClick="incomingSettings_Click" /></td>
                                    </td>
                                    <td>
                                </tr>
                                <tr>
                                    <td></td>
                                </tr>
                            </table>

                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td style="height: 15px" align="right">
                <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False"
                    OnClick="btnCancel_Click" /></td>
        </tr>
    </table>
    <p>
        &nbsp;
    </p>
</asp:Content>
