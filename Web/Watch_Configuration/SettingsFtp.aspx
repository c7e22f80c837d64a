<%@ Page Language="C#" AutoEventWireup="true"
        CodeBehind="SettingsFtp.aspx.cs"
        Inherits="Watch_Configuration_SettingsFtp"
        MasterPageFile="~/WebWatchBot.master"
        Title="WebWatchBot Online - FTP Settings"
        ValidateRequest="false"
        EnableSessionState="True"
%>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2>
        FTP Settings</h2>
        <table class="wireFrame" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                Account Information - Required</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=right width="100">Username:</td>
                                <td align=left><asp:TextBox ID="username" runat="server" Width="400"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="username"
                                        Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Username is required</asp:RequiredFieldValidator></td>
                        </tr>
                         <tr>
                                <td align=right width="100">Password:</td>
                                <td align=left><asp:TextBox ID="password" runat="server" Width="400" TextMode="Password" ></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="password"
                                        Display="Dynamic" ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Password is required</asp:RequiredFieldValidator></td>
                        </tr>
                    </table>
                </td>
                </tr>
                <tr>
                <td align=left>
                               <table class="wireFrame">
                                    <tr>
                                        <td colspan=2>
                                            <h4>
                                                Fingerprint - Optional
                                            </h4>
                                        </td>
                                    </tr>
                                    <tr>
                                            <td align=right width="100">Fingerprint:</td>
                                            <td align=left><asp:TextBox ID="txtFingerprint" runat="server" Width="400"></asp:TextBox></td>
                                    </tr>
                                     <tr>
                                            <td align=right nowrap="noWrap">&nbsp;</td>
                                            <td align=left>
                                                <asp:CheckBox ID="chkCaptureAndSave" runat="server" Text="Capture and save after connect" />
                                            </td>
                                    </tr>
                               </table>
                </td>
                </tr>
                <tr>
                <td align=left>
                               <table class="wireFrame">
                                    <tr>
                                        <td colspan=2>
                                            <h4>
                                                File to Upload -Optional
                                            </h4>
                                        </td>
                                    </tr>
                                    <tr>
                                            <td align=right width="100">Local Filename:</td>
                                            <td align=left><asp:TextBox ID="FileToUpload" runat="server" Width="400"></asp:TextBox></td>
                                    </tr>
                                     <tr>
                                            <td align=right nowrap="noWrap">Remote Filename:</td>
                                            <td align=left><asp:TextBox ID="FileToUploadRemote" runat="server" Width="400"></asp:TextBox></td>
                                    </tr>
                               </table>
                </td>
                </tr>
    <tr>
        <td width="503px" align=left>
                    <table class="wireFrame">
                        <tr>
                            <td colspan=2>
                                <h4>
                                    File to Download -Optional
                                </h4>
                                If a file to upload is specified and a file to download is specified, the upload will occur first, 
      then the download will occur.
                            </td>
                        </tr>
                        <tr>
                                <td align=right nowrap="noWrap">Local Filename:</td>
                                <td align=left><asp:TextBox ID="FileToDownload" runat="server" Width="400"></asp:TextBox></td>
                        </tr>
                         <tr>
                                <td align=right nowrap="noWrap">Remote Filename:</td>
                                <td align=left><asp:TextBox ID="FileToDownloadRemote" runat="server" Width="400"></asp:TextBox></td>
                        </tr>
                   </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" Text="OK" />&nbsp;<asp:Button
                ID="btnCancel" runat="server" CausesValidation="False" OnClick="btnCancel_Click"
                Text="Cancel" /></td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
</asp:Content>
