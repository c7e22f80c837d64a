/*
 * Shows the signed-in member's username, email and role, and lets them save a new email. Page_Load
 * calls the master page's database setup, then looks up the current user by provider key and fills
 * the controls. The email box is filled only on first load, so a posted edit is not overwritten
 * before the click handlers run. The update button and the change-password link both save through
 * UpdateUser and redirect only when it succeeds. Failures are reported through the master page's
 * error text.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.Sql;


public partial class MemberPages_Profile : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //master page will fail if we fail to call init db
        Master.InitializeDB(null);

        // The GetUser method will return the current user
        // if the username parameter is blank or null
        MembershipUser cu = Membership.GetUser();
        string strID = cu.ProviderUserKey.ToString();
        string strSQL;
        // A user in several roles matches several rows, and only the first row read is shown.
        strSQL = String.Format("SELECT A.Email, B.Username, D.RoleName  FROM aspnet_Membership A, aspnet_Users B, aspnet_UsersInRoles C, aspnet_Roles D WHERE A.UserId = '{0}' AND A.UserId = B.UserId AND A.UserId = C.UserId AND C.RoleId = D.RoleId", strID);
        SqlDataReader dr = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strSQL);
        // A null reader means the query failed, so the master page's log text is shown instead.
        if (dr == null)
        {
            Master.ErrorMessageText = Master.m_oUtil.GetLogFileString(true);
            return;
        }
        try
        {
            if (dr.Read())
            {
                Username.Text = dr["Username"].ToString();
                if (!IsPostBack)
                    Email.Text = dr["Email"].ToString();
                userType.Text = dr["RoleName"].ToString();
            }
            else
            {
                Master.ErrorMessageText = "Invalid Credentials: Please try again";
                dr.Close();
                return;
            }
        }
        catch (Exception ex)
        {
            Master.ErrorMessageText = ex.Message;
            return;
        }

        dr.Close();
    }

    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        if (UpdateUser())
        {
            Response.Redirect("~/Default.aspx");
        }
    }

    protected void lnkChangePassword_Click(object sender, EventArgs e)
    {
        if (UpdateUser())
        {
            Response.Redirect("~/MemberPages/ChangePassword.aspx");
        }
    }

    private bool UpdateUser()
    {
        MembershipUser cu = Membership.GetUser();
        string strID = cu.ProviderUserKey.ToString();
        string strSQL;
        // Single quotes in the typed email are doubled to keep it inside the SQL literal, so
        // o'neil@x is stored as o'neil@x.
        strSQL = String.Format("UPDATE aspnet_Membership    SET email = '{0}'  WHERE UserId = '{1}' ", Email.Text.Replace("'", "''"), strID);
        if (!Master.m_oDBCore.ExecuteQuery(strSQL))
        {
            Master.ErrorMessageText = Master.m_oUtil.GetLogFileString(true);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Leaves the page without saving the email.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Default.aspx");
    }
}
