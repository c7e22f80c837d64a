<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WebWatchBot.master" CodeBehind="Profile.aspx.cs" Inherits="MemberPages_Profile" Title="WebWatchBot Online - Profile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2>Profile for <asp:LoginName ID="LoginName1" runat="server" /></h2>
    <table>
        <tr><td>User Name:</td><td><asp:Label ID="Username" runat="server" /></td></tr>
        <tr><td>E-mail:</td><td><asp:TextBox ID="Email" runat="server" /></td></tr>
        <tr><td>User Type:</td><td><asp:Label ID="userType" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:LinkButton ID="lnkChangePassword" runat="server" Text="Change Password" OnClick="lnkChangePassword_Click" /></td></tr>
        <tr><td colspan="2">
            <asp:Button ID="btnUpdate" runat="server" Text="Save" OnClick="btnUpdate_Click" />
            <asp:Button ID="Button1" runat="server" Text="Cancel" OnClick="Button1_Click" CausesValidation="false" />
        </td></tr>
    </table>
</asp:Content>
