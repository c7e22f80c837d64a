<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsImap.aspx.cs" Inherits="Watch_Configuration_SettingsImap" Title="WebWatchBot Online - Imap Settings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>Imap Settings</h2>
    <table class="wireFrame" align="center">
        <tr>
            <td style="height: 45px" align="left">
                <table class="wireFrame">
                    <tr>
                        <td colspan="2">
                            <h4>Account Information - Required</h4>
                        </td>
                    </tr>
                    <tr>
                        <td align="right" width="100">Username:</td>
                        <td align="left">
                            <asp:TextBox ID="username" runat="server" Width="400px"></asp:TextBox><br />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="username"
                                ErrorMessage="RequiredFieldValidator" SetFocusOnError="True" Display="Dynamic">Username is required</asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td align="right" width="100">Password:</td>
                        <td align="left">
                            <asp:TextBox ID="password" runat="server" Width="400px" TextMode="Password" PasswordChar="*">******</asp:TextBox><br />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="password"
                                ErrorMessage="RequiredFieldValidator" SetFocusOnError="True" Display="Dynamic">Password is required</asp:RequiredFieldValidator></td>
                    </tr>
                    <tr>
                        <td align="right" width="100">Mailbox:</td>
                        <td align="left">
                            <asp:TextBox ID="mailbox" runat="server" Width="400px" TextMode="SingleLine">INBOX</asp:TextBox><br />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="mailbox"
                                ErrorMessage="RequiredFieldValidator" SetFocusOnError="True" Display="Dynamic">Mailbox is required</asp:RequiredFieldValidator></td>
                    </tr>
                </table>
                <table class="wireFrame">
                    <tr>
                        <td>
                            <h4>Message Retrieval - Optional</h4>
                        </td>
                    </tr>
                    <tr>
                        <td width="508px">If search words or phrases are specified below, the first message in the Imap 
                               email account will be downloaded.  If no words or search terms are specified 
                               below, only handshaking will occur and no message will be retrieved.
                               <br />
                            <br />
                            <asp:CheckBox ID="HeaderOnly" runat="server" Text="Retrieve header only" /><br />
                            <br />
                            Enter a word or phrase that should be found in the header. If left blank, the header
                                will not be searched.<br />
                            <asp:TextBox ID="HeaderSearchText" runat="server" Rows="3" TextMode="MultiLine" Width="502px"></asp:TextBox><br />
                            <br />
                            Enter a word or phrase that should be found in the entire message. If left blank,
                                the entire message will not be searched.<br />
                            <asp:TextBox ID="FullSearchText" runat="server" Rows="3" TextMode="MultiLine" Width="502px"></asp:TextBox></td>
                    </tr>
                    <tr>
                        <td></td>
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
        &nbsp;
    </p>
</asp:Content>
