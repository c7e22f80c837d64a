<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="ScheduleDatabaseMaintenance.aspx.cs" Inherits="Watch_Configuration_ScheduleDatabaseMaintenance" Title="WebWatchBot Online - Schedule Database Maintenance" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
     Watch Item Properties > Schedule Item Properties > Schedule Database Maintenance<br />
     </h2>
            <table class="wireFrame" width="400" align="center">
            <tr>
                <td>
                    <table width="400" align="left">
                        <tr>
                            <td>
                                 <table class="wireFrame" align="left">
                                    <tr>
                                        <td align="left" style="width: 380px">
                                        <h3>General</h3>
                                            <p>
                                                <asp:CheckBox ID="chkCompressAndRepair" runat="server" Text="Check, Repair, Reindex, and Backup" /><br />
                                                &nbsp;</p>
                                        </td>
                                    </tr>
                                </table>
                           </td>
                        </tr>
                         <tr>
                            <td>
                                <table class="wireFrame" align="left">
                                    <tr>
                                        <td align="left" style="width: 380px">
                                        <h3>Data Cleanup</h3>
                                            <p>
                                              <table cellpadding=0 cellspacing=0 align="left">
                                                <tr>
                                                    <td align="left">
                                                    <asp:CheckBox ID="chkRemove" runat="server" Text="Remove Records Older than" />
                                                &nbsp;
                                                    </td>
                                                    <td align="left">
                                                        <asp:TextBox ID="txtRemoveNum" runat="server" Columns="4"></asp:TextBox>&nbsp;</td>
                                                    <td align="left">
                                                        <asp:DropDownList ID="removeUOM" runat="server">
                                                            <asp:ListItem Value="0">Day(s)</asp:ListItem>
                                                            <asp:ListItem Value="1">Week(s)</asp:ListItem>
                                                            <asp:ListItem Value="2">Month(s)</asp:ListItem>
                                                            <asp:ListItem Value="3">Year(s)</asp:ListItem>
                                                        </asp:DropDownList></td>
                                                </tr>
                                            </table>
                                              </p>
                                        </td>
                                    </tr>
                                </table>
                           </td>
                        </tr>
                    </table>
                            </td>
                        </tr>
                         <tr>
                            <td align="right">
                            <br />
                   <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                        </td>
            </tr>
            </table>
</asp:Content>
