<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true"
    EnableTheming="true" EnableViewState="true" ValidateRequest="false"
    CodeBehind="TransactionTokenSettings.aspx.cs" Inherits="Watch_Configuration_SettingsTransactionTokenSettings"
    Title="WebWatchBot Online - Token Settings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2>
        Token Settings</h2>
    <br /><br />
        <table class="wireFrame" width="400" align="center">
            <tr>
                <td>
                    <table class="wireFrame" width="480">
                        <tr>
                            <td align="left">
                                A token is a hidden form variable used to allow a web application to easily avoid
                                the problem of double submissions of forms or a page refresh after a form post has
                                been made. WebWatchBot can dynamically reassign token values when encountered in
                                a transaction as it is running. &nbsp;&nbsp;<br />
                                &nbsp;<table class="wireFrame">
                                    <tr>
                                        <td>
                                            <h4>
                                                Specify the token name or select<br />
                                                <br />
                                            </h4>
                                            <asp:RadioButton runat="server" ID="tokenType" GroupName="token" />
                                            <asp:TextBox runat="server" ID="tokenName" Columns="60" />
                                            <br />
                                            <asp:RadioButton runat="server" ID="tokenStruts" GroupName="token" Text="ORG.APACHE.STRUTS.TAGLIB.HTML.TOKEN" /></td>
                                    </tr>
                                </table>
                            <p>
                                &nbsp;
                                <br />
                            </p>
                           </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button runat="server" ID="btnOK" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button
                runat="server" ID="btnCancel" Text="Cancel" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
