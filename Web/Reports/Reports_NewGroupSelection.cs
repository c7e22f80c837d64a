/*
 * Lets the user pick a visible watch group from a drop-down and then opens the report properties
 * page to create a new report for that group, or returns to the reports list on cancel. Page_Load
 * connects the master page's database on every request but fills the list only on the first one.
 * Later postbacks rely on the list keeping its items so that btnOK_Click can read the chosen
 * group's id.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

public class Reports_NewGroupSelection : System.Web.UI.Page, IRequiresSessionState
{
    protected DropDownList groupList;
    protected Button btnOK;
    protected Button btnCancel;

    // Accessor function for the user profile
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    // Accessor function for the application instance
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }

    // Accessor function to allow access to the Master Page
    // from the code behind
    new public ASP.webwatchbot_master Master
    {
        get
        {
            return (ASP.webwatchbot_master)base.Master;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs before the postback check so that the master page's database object is set up
        // on every request.
        Master.InitializeDB(null);

        // Only populate the drop down the first time.
        if(IsPostBack == false)
        {
            string sqlQuery = string.Format(
                "SELECT WatchItemId, DisplayName FROM WatchGroup " +
                "WHERE visible = 1 "
                );
            SqlDataReader sqlReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sqlQuery);
            // A null reader or an empty result shows the last database error through the master
            // page and leaves the list empty. Any open reader is closed before returning.
            if ((sqlReader == null) || (sqlReader.HasRows == false))
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                if (sqlReader != null)
                {
                    sqlReader.Close();
                }
                return;
            } 
            groupList.DataTextField = "DisplayName";
            groupList.DataValueField = "WatchItemId";
            groupList.SelectedIndex = 0;
            // DataBind reads its rows from the open reader, so the reader can only be closed after
            // binding.
            groupList.DataSource = sqlReader;
            groupList.DataBind();
            sqlReader.Close();
        } 

    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        ListItem li = groupList.SelectedItem;
        if (li == null)
        {
            // An empty list has no selected item, so the user stays on this page.
            return;
        }
        // The item's value is the group's WatchItemId, so a value of 5 redirects to
        // Properties.aspx?New=true&WatchItemId=5&ss=false.
        Response.Redirect(string.Format("~/Reports/Properties.aspx?New=true&WatchItemId={0}&ss=false", li.Value));
        Response.End();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Reports/Default.aspx");
        Response.End();
    }


}
