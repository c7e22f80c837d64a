<%@ Page Language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="Properties.aspx.cs" Inherits="Reports_Properties" Title="WebWatchBot Online - Reports - Properties" %>
<%@ Register Assembly="RadTabStrip.Net2" Namespace="Telerik.WebControls" TagPrefix="radTS" %>
<%@ Register Assembly="RadCalendar.Net2" Namespace="Telerik.WebControls" TagPrefix="radCln" %>
<%@ Register Assembly="RadTreeView.Net2" Namespace="Telerik.WebControls" TagPrefix="radT" %>
<%@ Register Assembly="RadGrid.Net2" Namespace="Telerik.WebControls" TagPrefix="radG" %>
<%@ Register Assembly="RadAjax.Net2" Namespace="Telerik.WebControls" TagPrefix="radA" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">
<center>
<h2>Reports - Properties</h2>
    <table class="wireFrame" width="410">
        <tr>
            <td>
                <radTS:RadTabStrip ID="RadTabStrip1" runat="server" Align="Left" Skin="Office2007" MultiPageID="RadMultiPage1" SelectedIndex="0" Width="700px" ReorderTabRows="false">
                    <Tabs>
                        <radTS:Tab PageViewID="PageGeneral" Text="General"></radTS:Tab>
                        <radTS:Tab PageViewID="PageDetails" Text="Details"></radTS:Tab>
                        <radTS:Tab PageViewID="PageChart" Text="Chart"></radTS:Tab>
                        <radTS:Tab PageViewID="PageShowFields" Text="Show Fields"></radTS:Tab>
                        <radTS:Tab PageViewID="PageSelection" Text="Selection"></radTS:Tab>
                        <radTS:Tab PageViewID="PageSchedule" Text="Schedule"></radTS:Tab>
                    </Tabs>
                </radTS:RadTabStrip>
                <radTS:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0" style="BORDER-RIGHT: rgb(145,155,156) 1px solid; BORDER-TOP: rgb(145,155,156) 0px solid; MARGIN-TOP: -2px; BORDER-LEFT: rgb(145,155,156) 1px solid; BORDER-BOTTOM: rgb(145,155,156) 1px solid" Width="698px">
                    <radTS:PageView ID="PageGeneral" runat="server" Height="520px" Width="698px">
                        <div align="left" style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                        <table>
                        <tr>
                            <td>
                                <table id="Table3" border="0" cellspacing="0" cellpadding="0" class="wireFrame" align="left" width="670">
                                <tr>
                                    <td valign="top" align="left">Report Name<br />
                                        <asp:TextBox ID="Name" runat="server" Width="630px" Text="My Report"></asp:TextBox>
                                        <br />
                                        <br />
                                        Output Filename<br />
                                        <asp:TextBox ID="ReportFilename" runat="server" Width="630px" ReadOnly="true" Text="(For security, filename automatically generated)" Enabled="false"></asp:TextBox>
                                    </td>
                                </tr>
                            </table>
                            </td>
                        </tr>
                        <tr>
                            <td>
                                <table id="Table4" border="0" cellspacing="0" cellpadding="0" align="left" width="670">
                                <tr>
                                    <td valign="top" align="left" width="49%">
                                        <table class="wireFrame" width="100%" Height="140">
                                            <tr>
                                                <td width="100%">
                                                Display
                                                <br />
                                                <br />
                                                <asp:RadioButton GroupName="output" ID="outputSaveToFile" runat="server" Text="Save to File Only (Don't Display)" /><br />
                                                <asp:RadioButton GroupName="output" ID="outputInWebBrowser" runat="server" Text="Display in Web Browser" Checked="true" /><br />
                                                <asp:RadioButton GroupName="output" ID="outputInNotepad" runat="server" Text="Display in Notepad" /><br />
                                                <asp:RadioButton GroupName="output" ID="outputInAssociatedProgram" runat="server" Text="Display in Associated Program" /><br />
                                                </td>
                                            </tr>
                                        </table>
                                    </td>
                                    <td width="20">&nbsp;</td>
                                    <td valign="top" align="left" width="49%">
                                         <table class="wireFrame" width="100%" Height="140">
                                            <tr>
                                                <td width="100%">
                                                Report Output Type
                                                <br />
                                                <br />
                                                <asp:RadioButton GroupName="type" ID="typeHTML" runat="server" Text="HTML" Checked="true" AutoPostBack="true" OnCheckedChanged="typeHTML_CheckedChanged" /><br />
                                                <asp:RadioButton GroupName="type" ID="typeDelimited" runat="server" Text="Delimited (csv, pipe)" AutoPostBack="true" OnCheckedChanged="typeDelimited_CheckedChanged" />
                                                    <asp:Button ID="btnOutputDelimitedSettings" runat="server" Text="Settings" OnClick="btnOutputDelimitedSettings_Click" /><br />
                                                <asp:RadioButton GroupName="type" ID="typeXML" runat="server" Text="XML" AutoPostBack="true" OnCheckedChanged="typeXML_CheckedChanged" /><br />
                                                <asp:RadioButton GroupName="type" ID="typePDF" runat="server" Text="PDF (Portable Document Format)" AutoPostBack="true" OnCheckedChanged="typePDF_CheckedChanged" /><br />
                                                </td>
                                            </tr>
                                        </table>
                                   </td>
                               </tr>
                            </table>
                            </td>
                        </tr>
                        <tr>
                            <td>
                                <table class="wireFrame" align="left" width="670">
                            	<tr>
                            		<td width="500px" align="left">
                            		Email
                            		<br /><br />
                            		Email Addresses - Enter one or more, separated by a comma, semicolon, or pipe
                            		<br />
                                    <asp:TextBox ID="emailAddresses" runat="server" TextMode="MultiLine" Rows="4" Columns="75"></asp:TextBox>
                                    <br />
                                        <asp:CheckBox ID="emailActive" runat="server" AutoPostBack="true" Text="Active (Unchecking this box will prevent email from being sent)" OnCheckedChanged="emailActive_CheckedChanged" /><br />
                                        <asp:CheckBox ID="emailZipCompress" runat="server" Text="Zip Compress - Report will be zip compressed to reduce size" />
                            		</td>
                            	</tr>
                            </table>
                            </td>
                        </tr>
                    </table>
                        </div>
                    </radTS:PageView>
                    <radTS:PageView ID="PageDetails" runat="server" Height="520px" Width="698px">
                        <div align="left" style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                        <table>
                            <tr>
                                <td align="left">
                                <table class="wireFrame" width="670">
                                    <tr>
                                        <td>
                                            Report Type
                                            <br />
                                            <br />
                                                <asp:DropDownList ID="reportFormat" runat="server">
                                                    <asp:ListItem>Detailed Report (Reports on each item.  Report can be large)</asp:ListItem>
                                                    <asp:ListItem>Uptime/Downtime (Amount of time between failures)</asp:ListItem>
                                                    <asp:ListItem>Performance Report (Watch Item Response Time Averages)</asp:ListItem>
                                                    <asp:ListItem Selected="true">Summary Report (General Statistics Only)</asp:ListItem>
                                                    <asp:ListItem>Top Failing Watch Items/Transactions</asp:ListItem>
                                                    <asp:ListItem>Top Slow Watch Items/Transactions</asp:ListItem>
                                                </asp:DropDownList>
                                        </td>
                                    </tr>
                                </table>
                                </td>
                            </tr>
                            <tr>
                                <td align="left">
                                    <table border="0" cellspacing="0" cellpadding="0" width="670">
                                        <tr>
                                            <td width="49%">
                                                <table border="0" cellspacing="0" cellpadding="0" width="100%" class="wireFrame">
                                                	<tr>
                                                		<td>
                                                            Detailed Report Options
                                                            <br />
                                                            <br />
                                                            <asp:CheckBox ID="optionsFailures" runat="server" Text="Failures (Report will show all failed runs)" />
                                                            <br />
                                                            <asp:CheckBox ID="optionsSuccesses" runat="server" Text="Successes (Report will show all successful runs)" />
                                                       </td>
                                                	</tr>
                                                </table>
                                            </td>
                                            <td width="2%">&nbsp;</td>
                                            <td width="49%">
                                                <table border="0" cellspacing="0" cellpadding="0" width="100%" class="wireFrame">
                                                	<tr>
                                                		<td>
                                                            Limits
                                                            <br />
                                                            <br />
                                                            Set maximum number of lines to show in detail
                                                            <br />
                                                            <asp:RadioButton GroupName="limits" ID="limitUnlimited" runat="server" Text="Unlimited" Checked="true" />
                                                            <asp:RadioButton GroupName="limits" ID="limitSet" runat="server" Text="" />
                                                            <asp:TextBox ID="limitNumber" runat="server" MaxLength="4" Columns="4" Rows="1"></asp:TextBox>
                                                       </td>
                                                	</tr>
                                                </table>
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                            <tr>
                                <td align="left">
                                <table border="0" cellspacing="0" cellpadding="0" width="670" class="wireFrame">
                                    <tr>
                                        <td>
                                        	Column Ordering
                                        	<br />
                                            <table border="0" cellspacing="0" cellpadding="0" align="left" width="50%">
                                        		<tr>
                                        			<td>
                                                        <asp:RadioButton GroupName="ColumnOrdering" ID="orderDateTime" runat="server" Text="Order columns by Date/Time" Checked="true" />
                                                        <br />
                                                            <asp:RadioButton GroupName="ColumnOrdering" ID="orderName" runat="server" Text="Order by Watch Item Name" />
                                                    </td>
                                        		</tr>
                                        	</table>
                                        	</td>
                                         	<td align="left" width="50%">
                                         	&nbsp;
                                         	<br />
                                        	<table border="0" cellspacing="0" cellpadding="0" align="left" width="100%">
                                        		<tr>
                                        			<td>
                                                        <asp:RadioButton GroupName="ColumnOrdering2" ID="orderAscending" runat="server" Text="Ascending/Slowest" Checked="true" />
                                                        <br />
                                                        <asp:RadioButton GroupName="ColumnOrdering2" ID="orderDescending" runat="server" Text="Descending/Fastest" />
                                                    </td>
                                        		</tr>
                                        	</table>
                                        </td>
                                    </tr>
                                </table>
                                </td>
                            </tr>
                            <tr>
                                <td align="left">
                                    <table border="0" cellspacing="0" cellpadding="0" width="670" class="wireFrame">
                                	    <tr>
                                            <td align="left" colspan=2>
                                        Date Range
                                        <br />
                                        <table border="0" cellspacing="5" cellpadding="0" align="left" width="100%">
                                            <tr>
                                                <td>
                                                    <asp:RadioButton GroupName="DateRange" ID="dateRangeTimePeriod" runat="server" Text="Time Period" Checked="true" />
                                                </td>
                                                <td>
                                                    <asp:DropDownList ID="dateRangeTimePeriodSelection" runat="server">
                                                        <asp:ListItem Value="0" Text="All Time" Selected="True"></asp:ListItem>
                                                        <asp:ListItem Value="1" Text="Today"></asp:ListItem>
                                                        <asp:ListItem Value="2" Text="Yesterday"></asp:ListItem>
                                                        <asp:ListItem Value="3" Text="Last 7 Days"></asp:ListItem>
                                                        <asp:ListItem Value="4" Text="Last 14 Days"></asp:ListItem>
                                                        <asp:ListItem Value="5" Text="Last Week"></asp:ListItem>
                                                        <asp:ListItem Value="6" Text="Last Month"></asp:ListItem>
                                                        <asp:ListItem Value="7" Text="Month to Date"></asp:ListItem>
                                                        <asp:ListItem Value="8" Text="Year to Date"></asp:ListItem>
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td>
                                                    <asp:RadioButton GroupName="DateRange" ID="dateRangeLast" runat="server" Text="Last..." />
                                                </td>
                                                <td>
                                                    <asp:TextBox ID="dateRangeLastNum" runat="server" Text="1"></asp:TextBox>&nbsp;
                                                    <asp:DropDownList ID="dateRangeLastSelection" runat="server">
                                                        <asp:ListItem Selected="True">Minutes</asp:ListItem>
                                                        <asp:ListItem>Hours</asp:ListItem>
                                                        <asp:ListItem>Days</asp:ListItem>
                                                        <asp:ListItem>Weeks</asp:ListItem>
                                                        <asp:ListItem>Months</asp:ListItem>
                                                        <asp:ListItem>Years</asp:ListItem>
                                                    </asp:DropDownList>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td valign="middle">
                                                    <asp:RadioButton GroupName="DateRange" ID="dateRangeSpecific" runat="server" Text="Specific" />
                                                </td>
                                                <td>
                                                    <table>
                                                        <tr>
                                                            <td>
                                                            Start Date
                                                            <br />
                                                                <radCln:RadDateTimePicker ID="dateTimeStartDate" runat="server"></radCln:RadDateTimePicker>
                                                            </td>
                                                                <td>
                                                            End Date
                                                            <br />
                                                                <radCln:RadDateTimePicker ID="dateTimeEndDate" runat="server"></radCln:RadDateTimePicker>
                                                            </td>
                                                        </tr>
                                                    </table>
                                                </td>
                                            </tr>
                                    </table>
                                        </td>
                                	    </tr>
                                    </table>
                                </td>
                           </tr>
                        </table>
                        </div>
                    </radTS:PageView>
                    <radTS:PageView ID="PageChart" runat="server" Width="698px" Height="520px">
                        <div align="left" style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                        <table border="0" cellspacing="0" cellpadding="0" width="100%">
                        	<tr>
                        		<td>
                                     <table id="Table9" width="670" class="wireFrame">
                                        <tr>
                                            <td valign="top" align="left">
                                            General
                                            <br />
                                            <br />
                                                <asp:CheckBox ID="chartGenerateChart" runat="server" Text="Generate Chart (HTML and PDF output types only)" />
                                                <br />
                                                &nbsp;&nbsp;&nbsp;&nbsp;Width&nbsp;<asp:TextBox ID="chartWidth" runat="server" Text="1280"></asp:TextBox>
                                                &nbsp;&nbsp;&nbsp;&nbsp;Height&nbsp;<asp:TextBox ID="chartHeight" runat="server" Text="400"></asp:TextBox>&nbsp;
                                                (Recommeded 1280 x 400)
                                                <br />
                                            </td>
                                        </tr>
                                    </table>
                               </td>
                        	</tr>
                            <tr>
                                <td>
                                    <table id="Table5" width="670" class="wireFrame">
                                        <tr>
                                            <td valign="top" align="left">
                                            Chart Type
                                            <br />
                                            <br />
                                                <asp:CheckBox ID="chartTypePerformance" runat="server" Text="Performance" OnCheckedChanged="chartTypePerformance_CheckedChanged" />&nbsp;<asp:Button ID="btnPerformanceChartSettings" runat="server" Text="Performance Chart Settings" />
                                                <br />
                                                <asp:CheckBox ID="chartTypeTopSlow" runat="server" Text="Top Slow" />
                                                <br />
                                                <asp:CheckBox ID="chartTypeTopFailing" runat="server" Text="Top Failing" />
                                                <br />
                                                <asp:CheckBox ID="chartTypeUptimeDowntime" runat="server" Text="Uptime/Downtime" />
                                                <br />
                                           </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                        </table>
                        </div>
                    </radTS:PageView>
                    <radTS:PageView ID="PageSelection" runat="server" Height="520px" Width="698px">
                        <div align="left" style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                        <table class="wireFrame" align="left" width="670">
                            <tr>
                                <td align="left">
                                    Select Watch Items and Transactions to Include in the Report<br />
                                    <br />
                                    <table align="left" cellpadding="5">
                                        <tr>
                                            <td rowspan="3" align="left">
                                                Select an Instance Name<br />
                                                <asp:DropDownList ID="instanceList" runat="server" AutoPostBack="true" Width="150px" OnSelectedIndexChanged="instanceList_SelectedIndexChanged">
                                                </asp:DropDownList>
                                                <br />
                                                <br />
                                                Select a Filter<br />
                                                    <radT:RadTreeView ID="treeManager" runat="server" AutoPostBack="true" SingleExpandPath="true" Width="190px" Height="370px" OnNodeClick="treeManager_NodeClick">
                                                        <radT:RadTreeNode Checkable="False" DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Filters: Status">
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="All">
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode Text="Active">
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Suspended">
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Down">
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Up">
                                                            </radT:RadTreeNode>
                                                        </radT:RadTreeNode>
                                                        <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Filters: Type">
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Application">
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="HTTP">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="HTTPS">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Database">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Transactions">
                                                                </radT:RadTreeNode>
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode Expanded="True" Text="System">
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="SMTP (Outgoing Mail Server)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode Text="POP3 (Incoming Mail Server)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="FTP (File Transfer Protocol)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="DNS (Domain Name Service)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="File">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Disk Usage">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Performance Counter">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Process (Windows)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Service (Windows)">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Event Log">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Custom">
                                                                </radT:RadTreeNode>
                                                            </radT:RadTreeNode>
                                                            <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Network">
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Ping">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Port">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="Trace Route">
                                                                </radT:RadTreeNode>
                                                                <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Text="SNMP (Simple Network Management Protocol)">
                                                                </radT:RadTreeNode>
                                                            </radT:RadTreeNode>
                                                        </radT:RadTreeNode>
                                                        <radT:RadTreeNode DragEnabled="False" DropEnabled="False" EditEnabled="False" Expanded="True" Text="Groups">
                                                        </radT:RadTreeNode>
                                                    </radT:RadTreeView>
                                            </td>
                                            <td valign="top">
                                                Available Watch Items - Select from the list and clickAdd or Add All<br />
                                         <radG:RadGrid ID="gridAvailable" runat="server" AllowPaging="False" AllowSorting="True" GridLines="None" Height="170px" Width="420px" Skin="Office2007" AutoGenerateColumns="False" GroupingEnabled="False" OnItemDataBound="gridAvailable_ItemDataBound" OnNeedDataSource="gridAvailable_NeedDataSource">
                                             <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" ReorderColumnsOnClient="True">
                                                 <Selecting AllowRowSelect="True" />
                                                 <ClientEvents OnGridCreated="HideColumn" />
                                                 <Scrolling AllowScroll="True" UseStaticHeaders="False" />
                                             </ClientSettings>
                                             <MasterTableView TableLayout="Fixed">
                                                 <ExpandCollapseColumn Resizable="False" Visible="False">
                                                     <HeaderStyle Width="420px" />
                                                 </ExpandCollapseColumn>
                                                 <RowIndicatorColumn Visible="False">
                                                     <HeaderStyle Width="100px" />
                                                 </RowIndicatorColumn>
                                                 <Columns>
                                                     <radG:GridBoundColumn DataField="Id" UniqueName="Id" SortExpression="Id" HeaderText="Id">
                                                         <ItemStyle Width="0px" />
                                                         <HeaderStyle Width="0px" />
                                                     </radG:GridBoundColumn>
                                                     <radG:GridBoundColumn DataField="InstanceId" UniqueName="InstanceId" SortExpression="InstanceId" HeaderText="InstanceId">
                                                         <HeaderStyle Width="0px" />
                                                         <ItemStyle Width="0px" />
                                                     </radG:GridBoundColumn>
                                                     <radG:GridBoundColumn DataField="Watch Item Name" UniqueName="Watch Item Name" SortExpression="Watch Item Name" HeaderText="Watch Item Name">
                                                         <HeaderStyle Width="420px" />
                                                         <ItemStyle Width="420px" />
                                                     </radG:GridBoundColumn>
                                                 </Columns>
                                             </MasterTableView>
                                         </radG:RadGrid>
                                           </td>
                                        </tr>
                                        <tr>
                                            <td align="center">
                                                <asp:Button ID="btnSelectionAdd" runat="server" Text="Add" Width="60px" OnClick="btnSelectionAdd_Click" />&nbsp;&nbsp;
                                                <asp:Button ID="btnSelectionRemove" runat="server" Text="Remove" Width="80px" OnClick="btnSelectionRemove_Click" />&nbsp;&nbsp;
                                                <asp:Button ID="btnSelectionAddAll" runat="server" Text="Add All" Width="80px" OnClick="btnSelectionAddAll_Click" />&nbsp;&nbsp;
                                                <asp:Button ID="btnSelectionRemoveAll" runat="server" Text="Remove All" Width="110px" OnClick="btnSelectionRemoveAll_Click" />&nbsp;&nbsp;
                                            </td>
                                        </tr>
                                        <tr>
                                            <td valign="top">
                                                Included Watch Items - These Watch Items will appear in this report.&nbsp; To 
                                                remove, select one or more Watch Items and click Remove or Remove All<br />
                                         <radG:RadGrid ID="gridSelection" runat="server" AllowPaging="False" AllowSorting="True" GridLines="None" Height="170px" Width="420px" Skin="Office2007" AutoGenerateColumns="True" GroupingEnabled="False" OnItemDataBound="gridSelected_ItemDataBound" OnNeedDataSource="gridSelected_NeedDataSource">
                                             <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" ReorderColumnsOnClient="True">
                                                 <Selecting AllowRowSelect="True" />
                                                 <ClientEvents OnGridCreated="HideColumn" />
                                                 <Scrolling AllowScroll="True" UseStaticHeaders="False" />
                                             </ClientSettings>
                                             <MasterTableView TableLayout="Auto">
                                                 <ExpandCollapseColumn Resizable="False" Visible="False">
                                                     <HeaderStyle Width="20px" />
                                                 </ExpandCollapseColumn>
                                                 <RowIndicatorColumn Visible="False">
                                                     <HeaderStyle Width="20px" />
                                                 </RowIndicatorColumn>
                                             </MasterTableView>
                                         </radG:RadGrid>
                                          </td>
                                            <td>
                                                &nbsp;</td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                        </table>
                        </div>
                    </radTS:PageView>
                    <radTS:PageView ID="PageShowFields" runat="server" Height="520px" Width="698px">
                        <div align="left" style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                        <table id="Table2" cellpadding=3 cellspacing=3>
                                <tr>
                                    <td valign="top" align="left">
                                        Available Fields
                                        <br />
                                        <asp:ListBox ID="fieldsAvailable" runat="server" Rows="27" Width="275px"></asp:ListBox>
                                    </td>
                                    <td>
                                        <asp:Button ID="btnAdd" runat="server" Text="Add &gt;&gt;" Width="110px" OnClick="btnAdd_Click" /><br /><br />
                                        <asp:Button ID="btnRemove" runat="server" Text="&lt;&lt; Remove" Width="110px" OnClick="btnRemove_Click" /><br /><br />
                                        <asp:Button ID="btnAddAll" runat="server" Text="Add All &gt;&gt;" Width="110px" OnClick="btnAddAll_Click" /><br /><br />
                                        <asp:Button ID="btnRemoveAll" runat="server" Text="&lt;&lt; Remove All" Width="110px" OnClick="btnRemoveAll_Click" /><br /><br />
                                        <asp:Button ID="btnDefault" runat="server" Text="Default" Width="110px" OnClick="btnDefault_Click" />
                                    </td>
                                    <td valign="top" align="left">
                                        Show Fields
                                        <br />
                                        <asp:ListBox ID="fieldsShow" runat="server" Rows="27" Width="275px"></asp:ListBox>
                                        <table border="0" cellspacing="0" cellpadding="0" width="100%">
                                        	<tr>
                                        		<td align="left">
                                                    <asp:Button ID="btnMoveUp" runat="server" Text="Move Up" OnClick="btnMoveUp_Click" />
                                                </td>
                                        		<td align="right">
                                                    <asp:Button ID="btnMoveDown" runat="server" Text="Move Down" OnClick="btnMoveDown_Click" />
                                                </td>
                                        	</tr>
                                        </table>
                                    </td>
                               </tr>
                            </table>
                        </div>
                    </radTS:PageView>
                    <radTS:PageView ID="PageSchedule" runat="server" Height="520px" Width="698px">
                        <div align="left" 
                        style="padding-left: 8px;padding-right: 8px;padding-bottom: 8px;padding-top: 8px;">
                            <radG:RadGrid ID="scheduleList" runat="server" AllowPaging="True" AllowSorting="True" GridLines="None" Height="450px" Skin="Office2007" AutoGenerateColumns="False" OnItemDataBound="scheduleList_ItemDataBound" OnNeedDataSource="scheduleList_NeedDataSource" OnPreRender="scheduleList_PreRender">
                                <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" ReorderColumnsOnClient="True">
                                    <Selecting AllowRowSelect="True" />
                                </ClientSettings>
                                <MasterTableView TableLayout="Auto">
                                    <ExpandCollapseColumn Resizable="False" Visible="False">
                                        <HeaderStyle Width="20px" />
                                    </ExpandCollapseColumn>
                                    <RowIndicatorColumn Visible="False">
                                        <HeaderStyle Width="20px" />
                                    </RowIndicatorColumn>
                                    <Columns>
                                        <radG:GridBoundColumn DataField="ScheduleItemId" HeaderText="ScheduleItemId" UniqueName="ScheduleItemId" Visible="False">
                                        </radG:GridBoundColumn>
                                        <radG:GridBoundColumn DataField="Type" HeaderText="Type" UniqueName="Type">
                                        </radG:GridBoundColumn>
                                        <radG:GridBoundColumn DataField="Description" HeaderText="Description" UniqueName="Description">
                                        </radG:GridBoundColumn>
                                        <radG:GridBoundColumn DataField="DateTimeStart" HeaderText="Start" UniqueName="DateTimeStart">
                                        </radG:GridBoundColumn>
                                        <radG:GridBoundColumn DataField="DateTimeEnd" HeaderText="End" UniqueName="DateTimeEnd">
                                        </radG:GridBoundColumn>
                                    </Columns>
                                </MasterTableView>
                            </radG:RadGrid>
                            <br />
                            <div align="right">
                                <asp:Button ID="btnNew" runat="server" Text="New" OnClick="btnNew_Click" />
                                <asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
                                <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
                                </div>
                        </div>
                        
                    </radTS:PageView>
                </radTS:RadMultiPage>
                <br />
                <div align=right>
                <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="OK_Click" />&nbsp;                
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="Cancel_Click" />

                </div>
                </td>
        </tr>
    </table>
    <radA:RadAjaxManager ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <radA:AjaxSetting AjaxControlID="btnAdd">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="btnRemove">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="btnAddAll">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="btnRemoveAll">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="btnMoveUp">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
            <radA:AjaxSetting AjaxControlID="btnMoveDown">
                <UpdatedControls>
                    <radA:AjaxUpdatedControl ControlID="fieldsShow" />
                </UpdatedControls>
            </radA:AjaxSetting>
        </AjaxSettings>
    </radA:RadAjaxManager>
        <script type="text/javascript">
			var grid;
		function HideColumn()
		{
		    grid = this;

		    if (grid.MasterTableView.Columns != null && grid.MasterTableView.Columns.length > 0) {
		        for (var i = 0; i < grid.MasterTableView.Columns.length; i++) {
		            if (grid.MasterTableView.Columns[i].UniqueName == "InstanceId") {
		                grid.MasterTableView.HideColumn(i);
		            }
		            if (grid.MasterTableView.Columns[i].UniqueName == "Id") {
		                grid.MasterTableView.HideColumn(i);
		            }
		            if (grid.MasterTableView.Columns[i].UniqueName == "WatchItemId") {
		                grid.MasterTableView.HideColumn(i);
		            }
		            if (grid.MasterTableView.Columns[i].UniqueName == "ReportItemId") {
		                grid.MasterTableView.HideColumn(i);
		            }
		        }
		    }
		}
        </script>
</center>
</asp:Content>
