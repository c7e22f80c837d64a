<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="UserEdit.aspx.cs" Inherits="User_Administration_UserEdit" Title="WebWatchBot Online - Edit User" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<%@ Register Assembly="RadComboBox.Net2" Namespace="Telerik.WebControls" TagPrefix="radC" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">

    <h2>
        Edit User</h2>
        <table class="wireFrame" width="60%" align="center">
            <tr>
                <td class="editLeftCol" >
                    Username</td>
                <td class="editRightCol">
                    <asp:TextBox ID="Username" runat="server" Width="150px" MaxLength="256"></asp:TextBox>
                </td>
            </tr>
            <tr>
                <td class="editLeftCol" >
                    Email</td>
                <td class="editRightCol">
                                   <asp:TextBox ID="Email" runat="server" Width="150px" MaxLength="256"></asp:TextBox>
                 </td>
            </tr>
            <tr>
                <td class="editLeftCol" >
                    User Type</td>
                <td class="editRightCol">
                    <radC:RadComboBox ID="UserType" runat="server" Width="122px" Skin="Office2007">
                    </radC:RadComboBox>
                </td>
            </tr>
            <tr>
                <td class="editLeftCol" >
                    Last Login</td>
                <td class="editRightCol">
                    <asp:Label ID="lblLastLoginDate" runat="server" Text="Label"></asp:Label></td>
            </tr>
            <tr>
                <td class="editLeftCol" >
                    Last Activity</td>
                <td class="editRightCol">
                    <asp:Label ID="lblLastActivityDate" runat="server" Text="Label"></asp:Label></td>
            </tr>
            <tr>
                <td class="editLeftCol">
                </td>
                <td class="editRightCol">
                    <asp:CheckBox ID="IsApproved" runat="server" Text="Is Approved" /></td>
            </tr>
            <tr>
                <td class="editLeftCol" >
                    Is Locked Out</td>
                <td class="editRightCol">
                    <asp:Label ID="lblUnlockUser" runat="server"></asp:Label>
                    <asp:Button ID="UnlockUser" runat="server" Text="Unlock User" ToolTip="Click this button to unlock a user who has been locked out due to multiple incorrect login attempts." OnClick="UnlockUser_Click" /></td>
            </tr>
            <tr>
                <td align="right" colspan="2" style="height: 26px">
                    <asp:Button ID="Submit" runat="server" Text="OK" OnClick="Submit_Click" />&nbsp;&nbsp;&nbsp;
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
&nbsp;</td>
            </tr>
        </table>
    <br />
</asp:Content>
