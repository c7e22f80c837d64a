<%@ Page language="C#" MasterPageFile="~/WebWatchBot.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="User_Administration_Default" title="WebWatchBot Online - User Administration" %>
<%@ MasterType VirtualPath="~/WebWatchBot.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" Runat="Server">

    <h2>
        User Administration</h2>
        <table width="100%" align="left" cellspacing="0" cellpadding="0">
            <tr>
                <td align="left">
                    <telerik:RadToolbar
                        ID="toolbarManager"
                        Runat="server"
                        Skin="Outlook"
                        Width="99%"
                        AutoPostBack="true"
                        OnClick="toolbarManager_OnClick">
                        <Items>
                            <telerik:RadToolbarButton 
                                ID="NewUser" 
                                runat="server" 
                                ButtonImage="new.gif" 
                                ButtonText="New User" 
                                CommandName="NewUser" 
                                Hidden="false" 
                                ToolTip="Create a new user" 
                                DisplayType="ImageAndText"
                            />
                            <telerik:RadToolbarButton 
                                ID="EditUser" 
                                runat="server" 
                                ButtonImage="properties.gif" 
                                ButtonText="Edit User" 
                                CommandName="EditUser" 
                                Hidden="false" 
                                ToolTip="Edit the selected user" 
                                DisplayType="ImageAndText"
                            />
                            <telerik:RadToolbarButton 
                                ID="DeleteUser" 
                                runat="server" 
                                ButtonImage="delete.gif" 
                                ButtonText="Delete User" 
                                CommandName="DeleteUser"
                                DisplayType="ImageAndText" 
                                Hidden="false" 
                                ToolTip="Delete the selected user" 
                            />
                        </Items>
                    </telerik:RadToolbar>
                    </td>
            </tr>
        	<tr>
        	    <td align="left">
        <telerik:radgrid id="gridUserList" 
            runat="server" 
            onitemcommand="RadGrid1_ItemCommand" 
            onitemevent="RadGrid1_ItemEvent" 
            datasourceid="SqlDataSource1" 
            allowpaging="True" 
            allowsorting="True" 
            skin="Office2007" 
            enableajax="True" 
            gridlines="Horizontal" 
            horizontalalign="Left" 
            width="100%" 
            autogeneratecolumns="False" 
            onprerender="gridUserList_PreRender">
            
            <ClientSettings AllowColumnsReorder="True" AllowColumnHide="True" ReorderColumnsOnClient="True">
                <Selecting AllowRowSelect="True" />
                <ClientEvents OnGridCreated="HideColumn" />
            </ClientSettings>
            <MasterTableView Width="100%" DataKeyNames="UserId" DataSourceID="SqlDataSource1">
                <ExpandCollapseColumn Visible="false" Resizable="False">
                    <HeaderStyle Width="20px"></HeaderStyle>
                </ExpandCollapseColumn>
                <RowIndicatorColumn Visible="false">
                    <HeaderStyle Width="20px"></HeaderStyle>
                </RowIndicatorColumn>
                <Columns>
                    <telerik:GridBoundColumn DataField="UserId" 
                        UniqueName="UserId" 
                        HeaderText="UserId" 
                        SortExpression="UserId" DataType="System.Guid" ReadOnly="true">
                </telerik:GridBoundColumn>
                    <telerik:GridBoundColumn DataField="UserName" 
                        UniqueName="UserName" 
                        HeaderText="UserName" 
                        SortExpression="UserName">
                </telerik:GridBoundColumn>
                    <telerik:GridBoundColumn DataField="RoleName" 
                        UniqueName="RoleName" 
                        HeaderText="RoleName" 
                        SortExpression="RoleName">
                </telerik:GridBoundColumn>
                    <telerik:GridBoundColumn DataField="Email" 
                        UniqueName="Email" 
                        HeaderText="Email" 
                        SortExpression="Email">
                </telerik:GridBoundColumn>
                    <telerik:GridCheckBoxColumn DataField="IsApproved" 
                        UniqueName="IsApproved" 
                        HeaderText="IsApproved" 
                        SortExpression="IsApproved" DataType="System.Boolean">
                </telerik:GridCheckBoxColumn>
                    <telerik:GridCheckBoxColumn DataField="IsLockedOut" 
                        UniqueName="IsLockedOut" 
                        HeaderText="IsLockedOut" 
                        SortExpression="IsLockedOut" DataType="System.Boolean">
                </telerik:GridCheckBoxColumn>
                    <telerik:GridBoundColumn DataField="LastLoginDate" 
                        UniqueName="LastLoginDate" 
                        HeaderText="LastLoginDate" 
                        SortExpression="LastLoginDate" DataType="System.DateTime">
                </telerik:GridBoundColumn>
            </Columns>
            </MasterTableView>
            
            </telerik:radgrid> &nbsp;
                </td>
        	</tr>
        </table>
        <asp:sqldatasource id="SqlDataSource1" 
            runat="server" 
            connectionstring="<%$ ConnectionStrings:LocalSqlServer %>" 
            selectcommand="SELECT A.UserId, A.UserName, C.RoleName, D.Email, D.IsApproved, D.IsLockedOut, D.LastLoginDate FROM vw_aspnet_Users AS A INNER JOIN vw_aspnet_UsersInRoles AS B ON A.UserId = B.UserId INNER JOIN vw_aspnet_Roles AS C ON B.RoleId = C.RoleId INNER JOIN aspnet_Membership AS D ON A.UserId = D.UserId ORDER BY A.UserName">
        </asp:sqldatasource>

        <script type="text/javascript">
			var grid;
		function HideColumn()
		{
		  grid = this;
		  for(var i = 0; i < grid.MasterTableView.Columns.length; i++)
		  {
		    if(grid.MasterTableView.Columns[i].UniqueName == "UserId")
		    {
		      grid.MasterTableView.HideColumn(i);
		      break;
		    }  
		  }

		}
		</script>

</asp:Content>
