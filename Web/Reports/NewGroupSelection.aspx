<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="NewGroupSelection.aspx.cs" Inherits="Reports_NewGroupSelection"  Title="WebWatchBot Online - Reports - Group Selection" %>

<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
<center>
<h2>Reports - Group Selection</h2>
<table cellpadding=3 cellspacing=3>
    <tr>
        <td>
        </td>
    </tr>
    <tr>
        <td align="left">
            <table class="wireFrame" style="width: 100%" width="500">
                <tr>
                    <td>
            Select what the report should be created for:</td>
                </tr>
                <tr>
                    <td align="justify" width="100%">
                        <asp:DropDownList ID="groupList" runat="server">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td align="right" width="300">
                        &nbsp;</td>
                </tr>
                <tr>
                    <td align="right" width="300">
                        <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" Text="Next" />
&nbsp;&nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" Text="Cancel" />
                    </td>
                </tr>
            </table>
            <br /><br />
        </td>
    </tr>
</table>
</center>
</asp:Content>
