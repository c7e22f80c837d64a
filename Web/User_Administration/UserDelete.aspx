<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="UserDelete.aspx.cs" Inherits="User_Administration_UserDelete" Title="WebWatchBot Online - Delete User" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        Delete User</h2>
        <table class="wireFrame" width="60%">
            <tr>
                <td align="center">
                    <asp:Label ID="lblQuestion" runat="server" Text="Are you sure you want to delete the user [Username]?"></asp:Label>
                    </td>
            </tr>
            <tr>
                <td align="right">
                    &nbsp;
                    <asp:Button ID="btnYes" runat="server" Text="Yes" OnClick="btnYes_Click" />&nbsp;
                    <asp:Button ID="btnNo" runat="server" Text="No" OnClick="btnNo_Click" /></td>
            </tr>
        </table>
</asp:Content>
