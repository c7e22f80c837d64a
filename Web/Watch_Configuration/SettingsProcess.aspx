<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="SettingsProcess.aspx.cs" Inherits="Watch_Configuration_SettingsProcess" Title="WebWatchBot Online - Process/Service" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <h2>
        <asp:Label ID="watchType" runat="server"/>&nbsp;Settings</h2>
        <table class="wireFrame" width="503" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame" width="97%">
                        <tr>
                            <td>
                                <h4>
                                    Computer Name</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=left>
                                    <asp:TextBox ID="procComputer" runat="server" Width="470px"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="procComputer"
                                        Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Computer name is required</asp:RequiredFieldValidator></td>
                         </tr>
                    </table><table class="wireFrame" width="97%">
                        <tr>
                            <td>
                                <h4>
                                    Name - <asp:Label ID="watchType2" runat="server"/> name to monitor
                                </h4>
                            </td>
                        </tr>
                        <tr>
                            <td align=left>
                                <asp:TextBox ID="procName" runat="server" Width="470px"></asp:TextBox><br />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="procName"
                                    Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True"><asp:Label ID="watchType3" runat="server"/> name is required</asp:RequiredFieldValidator></td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
    <td align=left style="height: 93px">
                    <table class="wireFrame" width="97%">
                        <tr>
                            <td colspan="3">
                                <h4>
                                    Verification - Measured value must be... (Required)</h4>
                            </td>
                            <td colspan="1">
                            </td>
                        </tr>
                        <tr>
                            <td colspan="4">
                                <asp:CheckBox ID="procRunning" runat="server" Text="Running (If unchecked, Watch Item will fail if process IS RUNNING)" /></td>
                        </tr>
                        <tr>
                            <td align="left">
                                CPU Usage %</td>
                            <td align="left">
                                <asp:DropDownList ID="procCpuUsageOperand" runat="server">
                                    <asp:ListItem>less than</asp:ListItem>
                                    <asp:ListItem>equal to</asp:ListItem>
                                    <asp:ListItem Selected="True">greater than</asp:ListItem>
                                </asp:DropDownList></td>
                            <td align="left">
                                <asp:TextBox ID="procCpuUsage" runat="server" Text="0"></asp:TextBox></td>
                            <td align="left">
                            </td>
                        </tr>
                        <tr>
                            <td align="left">
                                Memory Usage</td>
                            <td align="left">
                                <asp:DropDownList ID="procMemoryOperand" runat="server">
                                    <asp:ListItem>less than</asp:ListItem>
                                    <asp:ListItem>equal to</asp:ListItem>
                                    <asp:ListItem Selected="True">greater than</asp:ListItem>
                                </asp:DropDownList></td>
                            <td align="left">
                                <asp:TextBox ID="procMemoryValue" runat="server" Text="0"></asp:TextBox></td>
                            <td align="left">
                                <asp:DropDownList ID="procMemoryUOM" runat="server" AutoPostBack="True">
                                    <asp:ListItem Value="0">KB</asp:ListItem>
                                    <asp:ListItem Value="1">MB</asp:ListItem>
                                    <asp:ListItem Selected="True" Value="2">GB</asp:ListItem>
                                </asp:DropDownList></td>
                        </tr>
                        <tr>
                            <td align="left">
                                Thread Count</td>
                            <td align="left">
                                <asp:DropDownList ID="procThreadCountOperand" runat="server">
                                    <asp:ListItem>less than</asp:ListItem>
                                    <asp:ListItem>equal to</asp:ListItem>
                                    <asp:ListItem Selected="True">greater than</asp:ListItem>
                                </asp:DropDownList></td>
                            <td align="left">
                                <asp:TextBox ID="procThreadCount" runat="server" Text="0"></asp:TextBox></td>
                            <td align="left">
                            </td>
                         </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
    <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <radA:AjaxSetting AjaxControlID="totalUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="total" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="freeUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="free" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="availableUOM">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="available" />
                </UpdatedControls>
            </radA:AjaxSetting>
        </AjaxSettings>
    </radA:RadAjaxManager>
</asp:Content>
