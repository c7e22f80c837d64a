<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsDatabase.aspx.cs" Inherits="Watch_Configuration_SettingsDatabase" Title="WebWatchBot Online - Database Settings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        Database Settings</h2>
        <table class="wireFrame" align="center">
            <tr>
                <td style="height: 45px" align="left">
                        <table class="wireFrame">
                            <tr>
                                <td>
                                <h4>Connection String - Required</h4><br />
                                    <asp:TextBox ID="connectionString" runat="server" Rows="3" TextMode="MultiLine" Width="480px"></asp:TextBox><br />
                                    &nbsp;<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="connectionString" Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Connection String is required</asp:RequiredFieldValidator>
                                </td>
                                </tr>
                               </table>

                    <p>
                        <table class="wireFrame">
                            <tr>
                                <td>
                                <h4>Query - Optional</h4>
                                <br /> 
                                    Query to execute - Optional<br />
                                    <asp:TextBox ID="query" runat="server" Rows="3" TextMode="MultiLine" Width="480px"></asp:TextBox><br />
                                    <br />
                                    Search Query Output - Optional<br />
                                    <asp:TextBox ID="searchQuery" runat="server" Rows="3" TextMode="MultiLine" Width="480px"></asp:TextBox></td>
                            </tr>
                        </table>
                    </p>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" Text="OK" />&nbsp;<asp:Button ID="btnCancel" runat="server" CausesValidation="False" OnClick="btnCancel_Click" Text="Cancel" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
