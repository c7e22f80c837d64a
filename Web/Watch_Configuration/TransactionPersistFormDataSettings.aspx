<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="TransactionPersistFormDataSettings.aspx.cs" Inherits="Watch_Configuration_TransactionPersistFormDataSettings" Title="WebWatchBot Online - Persist Form Data Settings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        Persist Form Data Settings</h2>
    <br /><br />
        <table class="wireFrame" width="600" align="center">
            <tr>
                <td>
                    <table class="wireFrame" width="580">
                        <tr>
                            <td align="left">
                                    <table width="580">
                                        <tr>
                                            <td align="left">
                                                Enter the name of the form variable to persist<br />
                                                <asp:TextBox ID="txtAdd" runat="server" AutoPostBack="True" Rows="3" Width="460px"></asp:TextBox>
                                                    &nbsp;
                                                <asp:Button ID="btnAddEdit" runat="server" Text="Add/Edit" OnClick="btnAddEdit_Click" />
                                                <br />
                                                <asp:Label ID="SessionIdErrorMsg" runat="server" ForeColor="Red"></asp:Label>&nbsp;<br />
                                                    &nbsp;</td>
                                        </tr>
                                        <tr>
                                            <td align="left">
                                                Name<br />
                                                <asp:ListBox ID="lbFormData" runat="server" Width="570px"></asp:ListBox>
                                                <asp:Label ID="TransactionStepsErrorMsg" runat="server" ForeColor="Red"></asp:Label><br />
                                            </td>
                                        </tr>
                                    </table>
                                <br /><table width="580">
                                </table>
                           </td>
                        </tr>
                        <tr>
                            <td align="right"><asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" /></td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
</asp:Content>
