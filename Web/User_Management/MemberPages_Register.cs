/*
 * After the wizard creates a membership account, the handler adds the user to the configured
 * default role through a stored procedure run by the master page's database object. It then sets
 * the account's approval flag from configuration, shows a matching completion message and sends a
 * welcome email. If the role query fails, it stops with a master-page error before approval or
 * email.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MelneTro.Helpers;

public partial class MemberPages_Register : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void CreateUserWizard1_CreatedUser(object sender, EventArgs e)
    {
        bool bDefaultIsApproved;
        string strQuery;
        WebWatchBot myMasterPage;

        // A missing setting converts to false, so new accounts stay unapproved; text other than
        // true or false throws.
        bDefaultIsApproved = Convert.ToBoolean(ConfigurationManager.AppSettings["MembershipDefaultIsApproved"]);

        myMasterPage = (WebWatchBot)Master;

        // Called before m_oDBCore runs the query below.
        myMasterPage.InitializeDB(null);

        MembershipUser mu = Membership.GetUser(CreateUserWizard1.UserName);
        strQuery = string.Format("aspnet_UsersInRoles_AddUsersToRoles '{0}', '{1}', '{2}', '{3}'",
        SqlQuote(ConfigurationManager.AppSettings["MembershipApplicationName"]),
        SqlQuote(CreateUserWizard1.UserName),
        SqlQuote(ConfigurationManager.AppSettings["MembershipDefaultUserType"]),
        SqlQuote(System.DateTime.UtcNow.ToString("s")));

        if (myMasterPage.m_oDBCore.ExecuteQuery(strQuery) == false)
        {
            myMasterPage.ErrorMessageText = "Error adding new user to user type selected.";
            return;
        }

        mu.IsApproved = bDefaultIsApproved;
        Membership.UpdateUser(mu);
        Label lblApproval = (Label)(CreateUserWizard1.CompleteStep.ContentTemplateContainer.FindControl("lblApproval"));

        if (!bDefaultIsApproved)
        {
            lblApproval.Text = "Your account has been successfully created.&nbsp;" +
            "<br><br>Your account needs to be approved by the site's administrators before you may log in. ";
        }
        else
        {
            lblApproval.Text = "Your account has been successfully created.&nbsp;";
        }

        var helper = new UserHelper();
        var email = CreateUserWizard1.Email.Trim();
        try
        {
            // A failed send is swallowed, so registration still completes.
            helper.SendRegistrationWelcomeEmail(email);
        }
        catch (Exception)
        {
        }
    }

    private static string SqlQuote(string value)
    {
        // Doubling quotes lets the value sit inside a quoted literal, e.g. O'Neil becomes O''Neil;
        // null stays null.
        return value == null ? null : value.Replace("'", "''");
    }
}
