<%@ Page Title="WebWatchBot Online - Custom" Language="C#" MasterPageFile="~/WebWatchBot.master"
    AutoEventWireup="true" CodeBehind="SettingsCustom.aspx.cs" Inherits="Watch_Configuration_SettingsCustom"
    ValidateRequest="false" %><asp:Content ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
    <h2>
        Custom&nbsp;Settings</h2>
        <table class="wireFrame" width="503" align="center">
            <tr>
                <td style="height: 45px" align="left">
                    <table class="wireFrame" width="97%">
                        <tr>
                            <td>
                                <h4>
                                    Command to Execute</h4>
                            </td>
                        </tr>
                        <tr>
                                <td align=left>
                                    <asp:TextBox ID="customCommand" Width="470px" runat="server"></asp:TextBox><br />
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" 
                                        ControlToValidate="customCommand" Display="Dynamic" 
                                        ErrorMessage="RequiredFieldValidator" SetFocusOnError="True">Custom command is required</asp:RequiredFieldValidator>
                                 </td>
                         </tr>
                    </table><table class="wireFrame" width="97%">
                        <tr>
                            <td colspan="2">
                                <h4>
                                    Return Code
                                    Verification (Optional)</h4>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                Enter numbers separated by commas to verify against the return codes of the command
                                executed.</td>
                        </tr>
                        <tr>
                            <td>
                                Success Return codes (Separate with a comma)
                            </td>
                            <td>
                                <asp:TextBox ID="customRCSuccess" runat="server" ></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                <asp:CheckBox ID="customAnySuccess" Text="Include any number not listed in Failure Return Codes" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td>
                                Failure Return Codes (Separate with a comma)</td>
                            <td>
                                <asp:TextBox ID="customRCFailure" runat="server" ></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                <asp:CheckBox ID="customAnyFailure" Text="Include any number not listed in Success Return Codes" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                <asp:CheckBox ID="customCheckActive" Text="Return Code Verification Active" runat="server" />
                            </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
    <td align=left style="height: 93px">
                    <table class="wireFrame" width="97%">
                        <tr>
                            <td colspan="2">
                                <h4>
                                    Search (Optional)
                                </h4><br />
                                Search Text - Enter a word, phrase or text that should be found in the output
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                <asp:TextBox ID="customSearchText" Columns="55" Rows="4" TextMode="MultiLine" 
                                    runat="server"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td>
                                <asp:CheckBox ID="customSearchCaseSensitive" Text="Search is case sensitive" runat="server" />
                            </td>
                            <td colspan="1">
                                <asp:CheckBox ID="customSearchFoundFailure" Text="If Search text is found, then trigger failure" runat="server" />
                            </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button
                ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" />
        </td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="totalUOM">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="total" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="freeUOM">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="free" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="availableUOM">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="available" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
</asp:Content>
