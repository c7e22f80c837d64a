/*
 * Asks for confirmation before deleting the membership user named in the "username" request value,
 * and blocks deleting "admin". Page_Load fills the prompt, and the Yes handler reads the same
 * request value again to delete the user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class User_Administration_UserDelete : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string currentUser = Request["username"];

        // The missing-name redirect applies only on the first request; postbacks skip it.
        if (!IsPostBack)
        {
            if (currentUser == null || currentUser == "")
            {
                Response.Redirect("Default.aspx");
            }
        }

        // This check runs on every request, so the Yes button stays hidden for "admin" across
        // postbacks.
        if (currentUser == "admin")
        {
            lblQuestion.Text = "You may not delete the <b>admin</b> user.";
            btnNo.Text = "Continue";
            btnYes.Visible = false;
        }
        else
        {
            // The name is HTML-encoded before it replaces the "[Username]" placeholder in the
            // label.
            lblQuestion.Text = lblQuestion.Text.Replace("[Username]", Server.HtmlEncode(currentUser));
        }    
    }

    protected void btnNo_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }

    protected void btnYes_Click(object sender, EventArgs e)
    {
        if (Membership.DeleteUser(Request["username"]))
        {
            Response.Redirect("Default.aspx");
        }
        else
        {
            // On failure the page stays open and shows the error through the master page.
            Master.ErrorMessageText = "Could not delete user";
        }     
    }
}
