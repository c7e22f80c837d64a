<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="WatchAlarmAdvanced.aspx.cs" Inherits="Watch_Configuration_WatchAlarmAdvanced" Title="WebWatchBot Online - Escalation Rules" %>
<%@ Register Assembly="RadGrid.Net2" Namespace="Telerik.WebControls" TagPrefix="radG" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2>
        Escalation Rules</h2>
    <br /><br />
        <table class="wireFrame" width="600" align="center">
            <tr>
                <td>
                    <table class="wireFrame" width="580">
                    <tr>
                        <td>
                           <radG:RadGrid ID="EscalationRulesGrid" runat="server" AutoGenerateColumns="False"
                               AllowPaging="True" EnableAJAX="True" GridLines="None" Width="100%" PageSize="18"
                               Skin="Office2007" Height="450px"
                               OnItemDataBound="EscalationRulesGrid_ItemDataBound"
                               OnNeedDataSource="EscalationRulesGrid_NeedDataSource"
                               OnPreRender="EscalationRulesGrid_PreRender">
                               <MasterTableView>
                                   <ExpandCollapseColumn Resizable="False" Visible="False">
                                       <HeaderStyle Width="20px" />
                                   </ExpandCollapseColumn>
                                   <RowIndicatorColumn Visible="False">
                                       <HeaderStyle Width="20px" />
                                   </RowIndicatorColumn>
                                   <Columns>
                                       <radG:GridBoundColumn DataField="[WatchAlarmId]" HeaderText="WatchAlarmId" UniqueName="WatchAlarmId" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmAmt]" HeaderText="Consecutive" UniqueName="AlarmAmt">
                                           <ItemStyle Width="80px" />
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[Interval]" HeaderText="Run Frequency" UniqueName="Interval">
                                           <ItemStyle Width="100px" />
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[IntervalUOM]" HeaderText="IntervalUOM" UniqueName="IntervalUOM" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn HeaderText="Actions" UniqueName="Actions">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlertEmailActive]" HeaderText="AlertEmailActive" UniqueName="AlertEmailActive" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlertVisualActive]" HeaderText="AlertVisualActive" UniqueName="AlertVisualActive" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmSoundActive]" HeaderText="AlarmSoundActive" UniqueName="AlarmSoundActive" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmExecuteActive]" HeaderText="AlarmExecuteActive" UniqueName="AlarmExecuteActive" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmUrlLoadActive]" HeaderText="AlarmUrlLoadActive" UniqueName="AlarmUrlLoadActive" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlertEmailAddresses]" HeaderText="AlertEmailAddresses" UniqueName="AlertEmailAddresses" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlertVisualText]" HeaderText="AlertVisualText" UniqueName="AlertVisualText" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmSoundFilename]" HeaderText="AlarmSoundFilename" UniqueName="AlarmSoundFilename" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmProgramToExecute]" HeaderText="AlarmProgramToExecute" UniqueName="AlarmProgramToExecute" Visible="False">
                                       </radG:GridBoundColumn>
                                       <radG:GridBoundColumn DataField="[AlarmUrlLoad]" HeaderText="AlarmUrlLoad" UniqueName="AlarmUrlLoad" Visible="False">
                                       </radG:GridBoundColumn>
                                   </Columns>
                               </MasterTableView>
                               <ClientSettings>
                                   <Selecting AllowRowSelect="True" />
                               </ClientSettings>
                           </radG:RadGrid>
                        </td>
                    </tr>
                    <tr>
                        <td align="right">
                            <asp:Button ID="btnNew" runat="server" Text="New" OnClick="btnNew_Click" />
                            <asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />&nbsp;
                            <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
                        </td>
                    </tr>
                    </table>
                 </td>
                 </tr>
                <tr>
                    <td style="height: 15px" align="right">
                        <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                    </td>
                 </tr>
        </table>
    <p>
        &nbsp;</p>
</asp:Content>
