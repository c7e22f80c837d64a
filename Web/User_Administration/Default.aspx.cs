/*
 * Keeps one row of a Telerik user grid selected across requests by storing its item index in
 * session and reselecting it before rendering. Toolbar buttons redirect to add, edit or delete
 * pages. Before the edit and delete pages are built, the column positions are looked up by unique
 * name, and the selected row's cell text is passed in the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Telerik.WebControls;

public partial class User_Administration_Default : System.Web.UI.Page
{
    /// <summary>
    /// These are default cell positions. AssignColumnIndexes replaces them with each column's
    /// OrderIndex before any cell is read.
    /// </summary>
    private int COLUMN_USER_ID = 1;
    private int COLUMN_USERNAME = 2;

    private Boolean m_bIsSelected = false;
    
    protected void Page_Load(object sender, EventArgs e)
    {
    }
        
    protected void gridUserList_PreRender(object sender, EventArgs e)
    {
        // An index stored in session is reselected. For example, a stored 5 with three rows is
        // past the end, so it is cleared and row 0 is selected. A negative index leaves no row
        // selected.
        if (Session["userListSelIndex"] != null) {
            if (Convert.ToInt32(Session["userListSelIndex"]) > gridUserList.MasterTableView.Items.Count - 1) {
                Session["userListSelIndex"] = null;
                if (gridUserList.MasterTableView.Items.Count > 0)
                    gridUserList.MasterTableView.Items[0].Selected = true;
            }
            else if (Convert.ToInt32(Session["userListSelIndex"]) >= 0 && Convert.ToInt32(Session["userListSelIndex"]) < gridUserList.MasterTableView.Items.Count) {
                gridUserList.MasterTableView.Items[Convert.ToInt32(Session["userListSelIndex"])].Selected = true;
            }
        }
        else if (!m_bIsSelected && gridUserList.MasterTableView.Items.Count > 0) {
            // With no stored index, the first row is selected and 0 is remembered.
            Session["userListSelIndex"] = 0;
            gridUserList.MasterTableView.Items[0].Selected = true;
        }

        m_bIsSelected = false;
    }
    
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick") {
            // Records the clicked row so PreRender reselects it after the postback.
            Session["userListSelIndex"] = gridUserList.SelectedItems[0].ItemIndex;
        }
    }

    protected void RadGrid1_ItemEvent(object sender, GridItemEventArgs e)
    {
        MembershipUser userLoginStatus = Membership.GetUser();

        if (userLoginStatus != null && userLoginStatus.IsOnline) {
        }
    }

    protected void toolbarManager_OnClick(object sender, RadToolbarClickEventArgs e)
    {
        DoAction(e.Button.CommandName);
    }

    private void DoAction(string sAction) 
    {
        // Positions must be resolved before the cases below read cells.
        AssignColumnIndexes(gridUserList);
    
        switch (sAction) {
            case "NewUser":
                // Each case needs at least one selected row. It saves that row's index before
                // redirecting so the row is reselected when the user returns.
                Session["userListSelIndex"] = gridUserList.SelectedItems[0].ItemIndex;
                Response.Redirect("UserAdd.aspx");
                break;
            
            case "EditUser":
                Session["userListSelIndex"] = gridUserList.SelectedItems[0].ItemIndex;
                Response.Redirect(String.Format("UserEdit.aspx?userId={0}", gridUserList.SelectedItems[0].Cells[COLUMN_USER_ID].Text));
                break;
            
            case "DeleteUser":
                Session["userListSelIndex"] = gridUserList.SelectedItems[0].ItemIndex;
                Response.Redirect(String.Format("UserDelete.aspx?userId={0}&username={1}", gridUserList.SelectedItems[0].Cells[COLUMN_USER_ID].Text, 
                                                gridUserList.SelectedItems[0].Cells[COLUMN_USERNAME].Text));
                break;
        }
    }
    
    private void AssignColumnIndexes(RadGrid currentGrid)
    {
        // A column whose unique name is absent leaves its previous position unchanged.
        foreach (GridColumn gridCol in currentGrid.MasterTableView.Columns) {
            if (gridCol.UniqueName == "UserId")
                COLUMN_USER_ID = gridCol.OrderIndex;
            if (gridCol.UniqueName == "UserName")
                COLUMN_USERNAME = gridCol.OrderIndex;
        }
    }
}
