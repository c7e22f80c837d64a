<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" ValidateRequest="false"
    CodeBehind="SettingsPop3.aspx.cs" Inherits="Watch_Configuration_SettingsPop3" Title="WebWatchBot Online - POP3 Settings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
    <asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        POP3 Settings</h2>
        <table class="wireFrame" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                Account Information - Required</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=right width="100">Username:</td>
                                <td align=left>
                                    <asp:TextBox ID="username" SkinID="body" Width="400" runat="server"></asp:TextBox>
                                    <br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="username"
                                        ErrorMessage="RequiredFieldValidator" SetFocusOnError="True" Display="Dynamic">Username is required</asp:RequiredFieldValidator>
                                </td>
                        </tr>
                         <tr>
                                <td align=right width="100">Password:</td>
                                <td align=left>
                                    <asp:TextBox ID="password" SkinID="body" Width="400" 
                                        TextMode="Password" runat="server"></asp:TextBox>
                                    <br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="password"
                                        ErrorMessage="RequiredFieldValidator" SetFocusOnError="True" Display="Dynamic">Password is required</asp:RequiredFieldValidator>
                                </td>
                        </tr>
                    </table>
                    <table class="wireFrame">
                        <tr>
                            <td>
                                <h4>
                                Message Retrieval - Optional</h4>
                            </td>
                        </tr>
                        <tr>
                            <td Width="508px">
                            If search words or phrases are specified below, the first message in the POP3 
                               email account will be downloaded.  If no words or search terms are specified 
                               below, only handshaking will occur and no message will be retrieved.
                               <br />
                                <br />
                                <asp:CheckBox ID="HeaderOnly" SkinID="body" runat="server" 
                                    Text="Retrieve header only" />
                                <br />
                                <br />
                                Enter a word or phrase that should be found in the header. If left blank, the header
                                will not be searched.<br />
                                <asp:TextBox ID="HeaderSearchText" SkinID="body" runat="server" Rows="3" 
                                    TextMode="MultiLine" Width="502px"></asp:TextBox>
                                <br />
                                <br />
                                Enter a word or phrase that should be found in the entire message. If left blank,
                                the entire message will not be searched.<br />
                                <asp:TextBox ID="FullSearchText" SkinID="body" runat="server" Rows="3" 
                                    TextMode="MultiLine" Width="502px"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td>
                            </td>
                        </tr>
                   </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" onclick="btnOK_Click" SkinID="body" 
                Text="OK" />
            &nbsp;<asp:Button ID="btnCancel" runat="server" 
                onclick="btnCancel_Click" SkinID="body" Text="Cancel" CausesValidation="False" />
        </td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
