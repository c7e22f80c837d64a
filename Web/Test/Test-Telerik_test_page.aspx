<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Test-Telerik_test_page.aspx.cs" Inherits="test_test_telerik_test_page_aspx" %>
<%@ Register Assembly="RadCalendar.Net2" Namespace="Telerik.WebControls" TagPrefix="radCln" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Untitled Page</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
     <h2>
        Schedule Item Properties<br />
     </h2>
       <table class="wireFrame">
            <tr>
                <td>
                    <table class="wireframe" width="100%">
                        <tr>
                            <td align="left" width="100%">
                                    <table class="wireFrame" width="97%">
                                        <tr>
                                            <td colspan="2">
                                                <h3>
                                                    Scheduled Item</h3>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td align="right" nowrap="nowrap">
                                                Watch Item/Transaction</td>
                                            <td>
                                                <asp:DropDownList ID="watchItemList" runat="server" Width="333px">
                                                </asp:DropDownList></td>
                                        </tr>
                                        <tr>
                                            <td align="right" nowrap="nowrap">
                                                Type</td>
                                            <td nowrap="nowrap">
                                                <asp:DropDownList ID="DropDownList1" runat="server">
                                                    <asp:ListItem Selected="True">Maintenance</asp:ListItem>
                                                    <asp:ListItem>Report</asp:ListItem>
                                                </asp:DropDownList>&nbsp;<asp:Button ID="typeSettings" runat="server" Text="Type Settings" /></td>
                                        </tr>
                                        <tr>
                                            <td align="center" colspan="2">
                                                <asp:Label ID="lblDescription" runat="server"></asp:Label></td>
                                        </tr>
                                    </table>
                                    <table class="wireFrame" width="97%">
                                        <tr>
                                            <td nowrap>
                                                <h3>
                                                    Schedule Date and Time</h3>
                                                    <br />
                                                    Start:
                                                    <radCln:RadDateTimePicker ID="dateTimeStart" runat="server">
                                                        <TimeView Skin="">
                                                        </TimeView>
                                                        <DateInput Skin="">
                                                        </DateInput>
                                                    </radCln:RadDateTimePicker>&nbsp; End:
                                                    <radCln:RadDateTimePicker ID="dateTimeEnd" runat="server">
                                                    </radCln:RadDateTimePicker>
                                            </td>
                                        </tr>
                                    </table>
                                <table class="wireFrame" width="97%">
                                    <tr>
                                        <td>
                                            <h3>
                                                Recurrence Pattern</h3>
                                            <table style="width: 100%">
                                                <tr>
                                                    <td style="width: 50px">
                                                        <asp:RadioButton ID="recurrenceNone" runat="server" Text="None" AutoPostBack="True" GroupName="pattern" OnCheckedChanged="recurrenceNone_CheckedChanged" /><br />
                                                        <asp:RadioButton ID="recurrenceDaily" runat="server" Text="Daily" Checked="True" GroupName="pattern" AutoPostBack="True" OnCheckedChanged="recurrenceDaily_CheckedChanged" /><br />
                                                        <asp:RadioButton ID="recurrenceWeekly" runat="server" Text="Weekly" GroupName="pattern" AutoPostBack="True" OnCheckedChanged="recurrenceWeekly_CheckedChanged" /><br />
                                                        <asp:RadioButton ID="recurrenceMonthly" runat="server" Text="Monthly" GroupName="pattern" AutoPostBack="True" OnCheckedChanged="recurrenceMonthly_CheckedChanged" /></td>
                                                    <td align="left" valign="top">
                                                            <asp:Panel ID="panelRecurrence" runat="server">
                                                                <div id="divDaily" runat="server">
                                                                    <asp:Panel ID="panelDailyRecurrence" runat="server">
                                                                        <asp:RadioButton ID="dailyEvery" runat="server" Text="Every" GroupName="dailyPattern" Checked="True" />
                                                                        <asp:TextBox ID="txtDailyAmt" runat="server" Width="50px"></asp:TextBox>
                                                                        <asp:Label ID="lblDailyDays" runat="server" Text="day(s)"></asp:Label><br />
                                                                        <asp:RadioButton ID="dailyEveryWeekday" runat="server" Text="Every Weekday" AutoPostBack="True" GroupName="dailyPattern" />
                                                                    </asp:Panel>
                                                                </div>
                                                                <div id="divWeekly" runat="server">
                                                                    <asp:Label ID="lblWeekly1" runat="server" Text="Recur every"></asp:Label>
                                                                    <asp:TextBox ID="txtWeeklyAmt" runat="server" Width="50px"></asp:TextBox>
                                                                    <asp:Label ID="lblWeekly2" runat="server" Text="week(s) on:"></asp:Label>
                                                                    <br />
                                                                    <asp:CheckBox ID="chkWeeklySunday" runat="server" Text="Sunday" />&nbsp;&nbsp;&nbsp;
                                                                    <asp:CheckBox ID="chkWeeklyMonday" runat="server" Text="Monday" />&nbsp;
                                                                    <asp:CheckBox ID="chkWeeklyTuesday" runat="server" Text="Tuesday" />&nbsp;
                                                                    <asp:CheckBox ID="chkWeeklyWednesday" runat="server" Text="Wednesday" />&nbsp;
                                                                    <br />
                                                                    <asp:CheckBox ID="chkWeeklyThursday" runat="server" Text="Thursday" />&nbsp;
                                                                    <asp:CheckBox ID="chkWeeklyFriday" runat="server" Text="Friday" />&nbsp;&nbsp;&nbsp;&nbsp;
                                                                    <asp:CheckBox ID="chkWeeklySaturday" runat="server" Text="Saturday" />&nbsp;
                                                                </div>
                                                                <div id="divMonthly" runat="server">
                                                                    <asp:RadioButton ID="monthlyDay" runat="server" Text="Day" Checked="True" GroupName="monthlyPattern" />
                                                                    <asp:TextBox ID="txtMonthlyDayNum" runat="server" Width="50px"></asp:TextBox>
                                                                    <asp:Label ID="lblMonthlyOfEvery" runat="server" Text="of every"></asp:Label>
                                                                    <asp:TextBox ID="txtMonthlyMonthNum" runat="server" Width="50px"></asp:TextBox>
                                                                    <asp:Label ID="lblMonthlyDay" runat="server" Text="month(s)"></asp:Label><br />
                                                                    <asp:RadioButton ID="monthlyThe" runat="server" Text="The" GroupName="monthlyPattern" />
                                                                    <asp:DropDownList ID="DropDownList2" runat="server">
                                                                        <asp:ListItem>first</asp:ListItem>
                                                                        <asp:ListItem>second</asp:ListItem>
                                                                        <asp:ListItem>third</asp:ListItem>
                                                                        <asp:ListItem>fourth</asp:ListItem>
                                                                        <asp:ListItem>last</asp:ListItem>
                                                                    </asp:DropDownList>
                                                                    <asp:DropDownList ID="DropDownList3" runat="server">
                                                                        <asp:ListItem>day</asp:ListItem>
                                                                        <asp:ListItem>weekday</asp:ListItem>
                                                                        <asp:ListItem>weekend day</asp:ListItem>
                                                                        <asp:ListItem>Sunday</asp:ListItem>
                                                                        <asp:ListItem>Monday</asp:ListItem>
                                                                        <asp:ListItem>Tuesday</asp:ListItem>
                                                                        <asp:ListItem>Wednesday</asp:ListItem>
                                                                        <asp:ListItem>Thursday</asp:ListItem>
                                                                        <asp:ListItem>Friday</asp:ListItem>
                                                                        <asp:ListItem>Saturday</asp:ListItem>
                                                                    </asp:DropDownList>
                                                                    <asp:Label ID="lblMonthlyOfEvery2" runat="server" Text="of every"></asp:Label>
                                                                    <asp:TextBox ID="txtMonthlyAmt" runat="server" Width="50px"></asp:TextBox>
                                                                    <asp:Label ID="lblMonthlyMonth" runat="server" Text="month(s)"></asp:Label>
                                                                </div>
                                                            </asp:Panel>
                                                   </td>
                                                </tr>
                                            </table>
                                            
                                        </td>
                                    </tr>
                                </table>
                                <table class="wireFrame" width="97%">
                                    <tr>
                                        <td style="height: 110px;">
                                            Range of Recurrence
                                            <br />
                                            <br />
                                            <asp:RadioButton ID="range10years" runat="server" Text="10 years from the start date" GroupName="range" /><br />
                                            <asp:RadioButton ID="rangeEndAfter" runat="server" Text="End After: " GroupName="range" />
                                            <asp:TextBox ID="rangeEndAfterAmt" runat="server"></asp:TextBox>
                                            occurences<br />
                                            <asp:RadioButton ID="rangeEndBy" runat="server" Text="End By: " GroupName="range" />&nbsp;<radCln:RadDateTimePicker ID="rangeEndByDate" runat="server">
                                                <TimeView Skin="">
                                                </TimeView>
                                                <DateInput Skin="">
                                                </DateInput>
                                            </radCln:RadDateTimePicker>
                                        </td>
                                            
                                            
                                    </tr>
                                </table>
                            </td>
                        </tr>
                    </table>
                </td>
    </tr>
    <tr>
        <td style="height: 15px" align="right">
            <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />&nbsp;<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" /></td>
     </tr>
    </table>
        <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
            <AjaxSettings>
                <radA:AjaxSetting AjaxControlID="recurrenceNone">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="recurrenceDaily" />
                        <radA:AjaxUpdatedControl ControlID="panelRecurrence" />
                        <radA:AjaxUpdatedControl ControlID="range10years" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfter" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfterAmt" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndBy" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndByDate" />
                    </UpdatedControls>
                </radA:AjaxSetting>
                <radA:AjaxSetting AjaxControlID="recurrenceDaily">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="recurrenceDaily" />
                        <radA:AjaxUpdatedControl ControlID="panelRecurrence" />
                        <radA:AjaxUpdatedControl ControlID="range10years" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfter" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfterAmt" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndBy" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndByDate" />
                    </UpdatedControls>
                </radA:AjaxSetting>
                <radA:AjaxSetting AjaxControlID="recurrenceWeekly">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="recurrenceDaily" />
                        <radA:AjaxUpdatedControl ControlID="panelRecurrence" />
                        <radA:AjaxUpdatedControl ControlID="range10years" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfter" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfterAmt" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndBy" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndByDate" />
                    </UpdatedControls>
                </radA:AjaxSetting>
                <radA:AjaxSetting AjaxControlID="recurrenceMonthly">
                    <UpdatedControls>
                        <radA:AjaxUpdatedControl ControlID="recurrenceDaily" />
                        <radA:AjaxUpdatedControl ControlID="panelRecurrence" />
                        <radA:AjaxUpdatedControl ControlID="range10years" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfter" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndAfterAmt" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndBy" />
                        <radA:AjaxUpdatedControl ControlID="rangeEndByDate" />
                    </UpdatedControls>
                </radA:AjaxSetting>
            </AjaxSettings>
        </radA:RadAjaxManager>
        <br />
       
    </form>
</body>
</html>
