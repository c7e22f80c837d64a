<%@ Page Title="WebWatchBot Online - Reports - Delimited Settings" Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="CSVSettings.aspx.cs" Inherits="Reports_CSVSettings" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
<center>
<h2>Reports - Delimited Settings</h2>
<table class="wireFrame" width="500" align="center" align="center">
    <tr>
        <td>
        </td>
    </tr>
    <tr>
        <td align="left">
            <table border="0" cellspacing="0" cellpadding="0" width="100%">
            	<tr>
            		<td>
                        <table class="wireFrame" width="490">
                            <tr>
                                <td>
                                Row Delimiter
                                    <asp:DropDownList ID="rowDelimiter" runat="server">
                                    <asp:ListItem Text="{CR}{LF}" />
                                    <asp:ListItem Text="{LF}" />
                                    <asp:ListItem Text="{CR}" />
                                    <asp:ListItem Text="Semicolon" />
                                    <asp:ListItem Text="Comma" />
                                    <asp:ListItem Text="Tab" />
                                    <asp:ListItem Text="Vertical Bar" />
                                    <asp:ListItem Text="none" Enabled="true" />
                                    </asp:DropDownList>
                                    &nbsp;
                                    &nbsp;
                                    &nbsp;
                                    &nbsp;
                                    <asp:CheckBox ID="chkFirstRowHasColumnNames" runat="server" Text="First Row Has Column Names"/>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            	<tr>
            		<td>
                        <table class="wireFrame" width="490">
                            <tr>
                                <td align="justify" width="100%">
                                    Field Delimiter<br />
                                    <br />
&nbsp;<asp:RadioButton ID="btnComma" runat="server" AutoPostBack="true" GroupName="FieldDelimiter" Text="Comma" 
                                        oncheckedchanged="btnComma_CheckedChanged" />
                                    &nbsp;
                                    <asp:RadioButton ID="btnTab" runat="server" AutoPostBack="true" GroupName="FieldDelimiter" Text="Tab" 
                                        oncheckedchanged="btnTab_CheckedChanged" />
                                    &nbsp;
                                    <asp:RadioButton ID="btnSemicolon" runat="server" AutoPostBack="true" GroupName="FieldDelimiter" Text="Semicolon" 
                                        oncheckedchanged="btnSemicolon_CheckedChanged" />
                                    &nbsp;
                                    <asp:RadioButton ID="btnOther" runat="server" AutoPostBack="true" GroupName="FieldDelimiter" Text="Other" 
                                        oncheckedchanged="btnOther_CheckedChanged" />
                                    <asp:TextBox ID="txtOther" runat="server" />
                                <br />

                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        <asp:Button ID="btnOK" runat="server" Text="OK" onclick="btnOK_Click" />
            &nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" Text="Cancel" onclick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </td>
    </tr>
</table>
</center>
</asp:Content>
