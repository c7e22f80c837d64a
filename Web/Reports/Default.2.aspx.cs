using System;
using Telerik.WebControls;
using System.Security.Principal;
using MelneTro;
using System.Data.Odbc;
using System.Diagnostics;
using Telvono;
using System.Web;


public partial class Reports_Default : System.Web.UI.Page
{
    int mSelectedTab = 0;

    /// <summary>
    /// Shows exactly one page view: 0 standard, 1 watch item, 2 favourites. Any other value hides
    /// all three.
    /// </summary>
    void ShowTab(int tab)
    {
        Pageview1.Visible = tab == 0;
        Pageview2.Visible = tab == 1;
        Pageview3.Visible = tab == 2;
    }

    void gridStandardReportList_DataBound(object sender, EventArgs e)
    {

    }

    void gridWatchItemReportList_DataBound(Object sender, EventArgs e)
    {

    }

    void gridFavoriteReportList_DataBound(Object sender, EventArgs e)
    {

    }

    void gridStandardReportList_PreRender(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Loads only when Session["Watch"] is "standardreports"; on any other postback DataSource
    /// stays unset. The key is cleared after the attempt, so a later rebind must set it again
    /// first.
    /// </summary>
    void gridStandardReportList_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        DateTime d0 = DateTime.Now;

        if (Convert.ToString(Session["Watch"]) == "standardreports")
        {
            try
            {
                this.gridStandardReportList.DataSource = mTelvonoUtils.GetAllReports("standardreports", "");
            }
            catch (Exception ex)
            {
                // An unregistered product hides the whole tab instead of reporting the error; a
                // registered one shows it.
                if (Telvono.Core.ProductRegistry.Registered == false)
                {
                    gridStandardReportList.Visible = false;
                    Pageview1.Visible = false;

                }
                else
                    Page.ErrorMessage(ex, "Loading Standard Reports");
            }
            // Reset even when loading failed, so a grid rebinding later in the same request does
            // not reload this list.
            Session["Watch"] = "";
        }
            
        // Timing goes only to debug output. It includes time spent handling a failure.
        TimeSpan d2 = DateTime.Now.Subtract(d0);
        System.Diagnostics.Debug.WriteLine("std reports, bind source time:" + d2.TotalSeconds);
    }

	void gridStandardReportList_ItemDataBound(Object sender, Telerik.WebControls.GridItemEventArgs e)
	{
	}

    void gridWatchItemReportList_ItemDataBound(Object sender, Telerik.WebControls.GridItemEventArgs e)
    {
	}

	void gridFavoriteReportList_ItemDataBound(Object sender, Telerik.WebControls.GridItemEventArgs e)
    {
	}

    #region receive message from Child window

    /// <summary>
    /// Handles actions sent back from child windows. An unknown action does nothing beyond the base
    /// call.
    /// </summary>
    public override void ProcessFramework(string sAction, string args)
    {
        base.ProcessFramework(sAction, args);
        string message;
        switch (sAction)
        {
            // Only the standard grid is rebound here, and Session["Watch"] is not set. The tab
            // index comes from the session; if it is missing, Convert.ToInt32 gives 0.
            case "RefreshList":
            {
                mSelectedTab = Convert.ToInt32(Session["SelectedTab"]);
                message = string.Format("Standard report is Created with ID: {0}", args);
                gridStandardReportList.Rebind();
                break;
            }

            case "WatchReportCreated":
            {
                mSelectedTab = 1;
                message = string.Format("watch report is Created with ID: {0}", args);
                gridWatchItemReportList.Rebind();
                break;
            }

            case "DeleteReport":
            {
                // A missing or zero ReportId skips the removal, but the lists are still refreshed.
                if (Convert.ToInt64(Session["ReportId"]) != 0)
                    mTelvonoUtils.RemoveReport(Convert.ToInt64(Session["ReportId"]));

                UpdateReportLists();
                break;
            }

            // Keeps only the first grouping on the watch-item grid and drops any others before
            // reloading it.
            case "GroupDelete":
            {
                Telerik.WebControls.GridGroupByExpressionCollection gbe =  gridWatchItemReportList.GroupByExpressions;
                Telerik.WebControls.GridGroupByExpression firstExpression = gbe.Count > 0 ? gbe[0] : null;
                gbe.Clear();
                if (firstExpression != null)
                    gridWatchItemReportList.GroupByExpressions.Add(firstExpression);
                // Without this key the watch-item NeedDataSource leaves the grid without data.
                Session["Watch"] = "watchreports";
                gridWatchItemReportList.Rebind();
                break;
            }
        }
    }
    #endregion

    void gridFavoriteReportList_NeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        DateTime d0 = DateTime.Now;

        if (Convert.ToString(Session["Watch"]) == "favoritereports")
        {
            try
            {
                this.gridFavoriteReportList.DataSource = mTelvonoUtils.GetFavoriteReports();
            }
            catch (Exception ex)
            {
                if (Telvono.Core.ProductRegistry.Registered == false)
                {
                    gridFavoriteReportList.Visible = false;
                    Pageview3.Visible = false;
                }
                else
                    Page.ErrorMessage(ex, "Loading Watch Favorite Reports");
            }
            Session["Watch"] = "";
        }
            
        TimeSpan d2 = DateTime.Now.Subtract(d0);
        System.Diagnostics.Debug.WriteLine("favorite reports, bind source time:" + d2.TotalSeconds);
    }

    void gridWatchItemReportList_NeedDataSource(Object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        DateTime d0 = DateTime.Now;

        if(Convert.ToString(Session["Watch"])=="watchreports")
        {
            try
            {
                this.gridWatchItemReportList.DataSource = mTelvonoUtils.GetAllReports("watchreports", "");
            }
            catch (Exception ex)
            {
                if (Telvono.Core.ProductRegistry.Registered == false)
                {
                    gridWatchItemReportList.Visible = false;
                    Pageview2.Visible = false;
                }
                else
                    Page.ErrorMessage(ex, "Loading Watch Item Reports");
            }
            Session["Watch"] = "";
        }

        TimeSpan d2 = DateTime.Now.Subtract(d0);
        System.Diagnostics.Debug.WriteLine("watch_reports, bind source time:" + d2.TotalSeconds);
    }

    /// <summary>
    /// Sets the key so the watch-item grid reloads its data when regrouped by drag or the group
    /// panel.
    /// </summary>
    void gridWatchItemReportList_GroupsChanging(object sender, GridGroupsChangingEventArgs e)
    {
        Session["Watch"] = "watchreports";
    }

    /// <summary>
    /// On failure the message is stored in Session["Error"] for ErrorPage.aspx.
    /// </summary>
    void toolbarManager_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
    {
        try
        {
            Page.ForceRedirect("toolbar", e.Item.CommandName);
        }
        catch (Exception ex)
        {
            Session["Error"] = ex.Message;
            Response.Redirect("ErrorPage.aspx");
        }
    }

    void RadPanelbar1_ItemClick(object sender, RadPanelbarEventArgs e)
    {
        try
        {
            // Clear error message
            Session["Error"] = "";

            // The two panel headers only expand or collapse their sections and do not navigate.
            if (e.Item.Text != "Manage" && e.Item.Text != "Recently Run")
            {
                Page.ForceRedirect("taskbar", e.Item.Text);
            }
        }
        catch (Exception ex)
        {
            Session["Error"] = ex.Message;
            Response.Redirect("ErrorPage.aspx");
        }
    }

    /// <summary>
    /// Row clicks post back (EnablePostBackOnRowClick), so a command here moves to another page.
    /// The three grids share this routing.
    /// </summary>
    void gridStandardReportList_ItemCommand(object sender, Telerik.WebControls.GridCommandEventArgs e)
    {
        try
        {
            Page.ForceRedirect("ItemGrid", e.CommandName);
        }
        catch (Exception ex)
        {
            Session["Error"] = ex.Message;
            Response.Redirect("ErrorPage.aspx");
        }
    }   

    void gridWatchItemReportList_ItemCommand(object sender, Telerik.WebControls.GridCommandEventArgs e)
    {
        try
        {
            Page.ForceRedirect("ItemGrid", e.CommandName);
        }
        catch (Exception ex)
        {
            Session["Error"] = ex.Message;
            Response.Redirect("ErrorPage.aspx");
        }
    }

    void gridFavoriteReportList_ItemCommand(object sender, Telerik.WebControls.GridCommandEventArgs e)
    {
        try
        {
            Page.ForceRedirect("ItemGrid", e.CommandName);
        }
        catch (Exception ex)
        {
            Session["Error"] = ex.Message;
            Response.Redirect("ErrorPage.aspx");
        }
    }

    /// <summary>
    /// Each grid's NeedDataSource checks Session["Watch"] and clears it, so the key must be set
    /// just before each Rebind. Setting it once for all three would load only the first grid.
    /// </summary>
    private void UpdateReportLists()
    {
        // Keeps the tab the user was on visible after the delete.
        mSelectedTab = RadTabStrip1.SelectedIndex;
        ShowTab(mSelectedTab);

        Session["Watch"] = "favoritereports";
        gridFavoriteReportList.Rebind();

        Session["Watch"] = "watchreports";
        gridWatchItemReportList.Rebind();

        Session["Watch"] = "standardreports";
        gridStandardReportList.Rebind();
    }
}
