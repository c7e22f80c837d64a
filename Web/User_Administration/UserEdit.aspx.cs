/*
 * An admin page for editing one user, picked by the userId request value. On first load it fills
 * the role dropdown from aspnet_Roles and the form from that user's membership, user and role
 * rows. Submit writes the email, approval flag and role back with two UPDATEs, then redirects to
 * Default.aspx. Unlock goes through the Membership API instead of SQL. Every handler calls
 * Master.InitializeDB before touching the database.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Data.SqlClient;

public partial class User_Administration_UserEdit : System.Web.UI.Page
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
    /// becomes O''Brien; null becomes an empty string.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loads only on the first request, so postbacks keep the values the admin typed.
        if (!IsPostBack)
        {
            Master.InitializeDB(null);

            // Bind Role selection
            string sql = "Select RoleId, RoleName FROM aspnet_Roles";
            // A null reader means the query failed, and the logged error is shown instead.
            SqlDataReader dr = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);
            if (dr == null)
            {
                Master.ErrorMessageText = Master.m_oUtil.GetLogFileString(true);
                return;
            }

            UserType.DataSource = dr;
            UserType.DataValueField = "RoleId";
            UserType.DataTextField = "RoleName";
            UserType.DataBind();
            // Closed before the variable is reused for the user query.
            dr.Close();

            // Inner joins across four tables mean a user with no role row returns no rows and
            // lands in the "Invalid Credentials" branch. If a user has several roles, only the
            // first row read is used.
            sql = string.Format("SELECT A.Email, B.Username, C.RoleId, D.RoleName, A.LastLoginDate, B.LastActivityDate, A.IsLockedOut, A.IsApproved, A.FailedPasswordAttemptCount " +
                         " FROM aspnet_Membership A, aspnet_Users B, aspnet_UsersInRoles C, aspnet_Roles D " +
                         "WHERE A.UserId = '{0}' AND " +
                         "      A.UserId = B.UserId AND " +
                         "      A.UserId = C.UserId AND " +
                         "      C.RoleId = D.RoleId", SqlEscape(Request["userId"]));

            dr = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sql);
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
                    Email.Text = dr["Email"].ToString();

                    // Get the index of the value and bind the dropdown
                    int nSelectIndex = UserType.FindItemIndexByText(dr["RoleName"].ToString());
                    // A role name not in the list gives -1, and the dropdown's selection is then
                    // left unchanged.
                    if (nSelectIndex > -1)
                    {
                        UserType.SelectedIndex = nSelectIndex;
                    }

                    lblLastLoginDate.Text = dr["LastLoginDate"].ToString();
                    lblLastActivityDate.Text = dr["LastActivityDate"].ToString();

                    // Determine if user is locked out or not
                    if (Convert.ToBoolean(dr["IsLockedOut"].ToString()))
                    {
                        // The unlock button is enabled only for a locked-out account.
                        lblUnlockUser.Text = string.Format("Locked out ({0} failed attempts)", dr["FailedPasswordAttemptCount"].ToString());
                        UnlockUser.Enabled = true;
                    }
                    else
                    {
                        lblUnlockUser.Text = string.Format("NOT Locked out ({0} failed attempts)", dr["FailedPasswordAttemptCount"].ToString());
                        UnlockUser.Enabled = false;
                    }

                    IsApproved.Checked = Convert.ToBoolean(dr["IsApproved"]);
                    
                }
                else
                {
                    Master.ErrorMessageText = "Invalid Credentials: Please try again";
                    // Closed here because the return skips the Close further down.
                    dr.Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                Master.ExceptionMessageText = ex.Message;
                // Response.Redirect ends the request, so the return is not reached.
                Response.Redirect("Default.aspx");
                return;
            }
            dr.Close();
            
        }
    }

    /// <summary>
    /// The two updates run separately, so if the role update fails the email and approval changes
    /// have already been saved.
    /// </summary>
    protected void Submit_Click(object sender, EventArgs e)
    {
        Master.InitializeDB(null);

        // Save out email address
        string sql = string.Format("UPDATE aspnet_Membership " + 
                                   "   SET email = '{0}', " +
                                   "       IsApproved = {1} " +
                                   " WHERE UserId = '{2}' ",
                                   SqlEscape(Email.Text),                                       
                                   IsApproved.Checked ? "1" : "0",
                                   SqlEscape(Request["userId"]) );


        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oUtil.GetLogFileString(true);
            return;
        }

        // Save new type
        sql = string.Format("UPDATE aspnet_UsersInRoles " +
                            "   SET RoleId = '{0}' " +
                            " WHERE UserId = '{1}' ",
                                SqlEscape(UserType.SelectedValue.ToString()),
                                SqlEscape(Request["userId"]));

        if (!Master.m_oDBCore.ExecuteQuery(sql))
        {
            Master.ErrorMessageText = Master.m_oUtil.GetLogFileString(true);
            return;
        }

        // Redirect back to site
        Response.Redirect("Default.aspx");

    }

    protected void UnlockUser_Click(object sender, EventArgs e)
    {
        Master.InitializeDB(null);

        // Username.Text holds the name filled in on first load and kept across the postback.
        MembershipUser user = Membership.GetUser(Username.Text);
        // Short-circuiting skips UnlockUser when no user is found, and both failures show the same
        // message.
        if ((user == null) || (user.UnlockUser() == false))
        {
            Master.ErrorMessageText = "Unable to retrieve user's membership info";
            return;
        }

        lblUnlockUser.Text = "The user account has been unlocked.";
        UnlockUser.Enabled = false;
    }
    /// <summary>
    /// Leaves without saving, discarding any edits.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Redirect back to site
        Response.Redirect("Default.aspx");
    }
}
