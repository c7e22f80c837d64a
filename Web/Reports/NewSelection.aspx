<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="NewSelection.aspx.cs" Inherits="Reports_NewSelection" Title="WebWatchBot Online -Reports - Create New Report" ValidateRequest="false" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
<center>
<h2>Reports - Create New Report</h2>
<table class="wireFrame" width="500">
    <tr>
        <td>
        </td>
    </tr>
    <tr>
        <td align="left">
            <table border="0" cellspacing="0" cellpadding="0" width="100%">
            	<tr>
            		<td>
                        Select what the report should be created for:<br />
                        <br />
                        <br />
                        <asp:RadioButton ID="radioAllWatchItems" runat="server" Text="Create a report for All Watch Items and Transactions" GroupName="type" Checked="True" />
                        <br />
                        <br />
                        <asp:RadioButton ID="radioWatchGroup" runat="server" Text="Create a report for a Watch Group" GroupName="type" />
                        <br />
                        <br />
                        <asp:RadioButton ID="radioSingle" runat="server" Text="Create a report for selected Watch Items or Transactions" GroupName="type" />
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        <asp:Button ID="btnOK" runat="server" Text="Next" OnClick="btnOK_Click" />
            &nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </td>
    </tr>
</table>
</center>
</asp:Content>
