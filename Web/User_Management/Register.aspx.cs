using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using MelneTro.Helpers;

public partial class MemberPages_Register : System.Web.UI.Page
{
    /// <summary>
    /// Runs after the membership provider has stored the new account, so the user name can already
    /// be looked up here. Trimming keeps the lookup in line with the value the wizard submitted,
    /// without surrounding spaces.
    /// </summary>
    protected void CreateUserWizard1_CreatedUser(object sender, EventArgs e)
    {
        var username = CreateUserWizard1.UserName.Trim();

        var helper = new UserHelper();
        var id = helper.GetIdByUsername(username);

        // This must come after the id lookup, because the role is attached by id and not by name.
        // Every account made on this page starts in the "Unapproved" role.
        helper.AddUserRole(id, "Unapproved");

        // The e-mail address is trimmed the same way as the user name before it is used as the
        // recipient.
        var email = CreateUserWizard1.Email.Trim();
        // Any exception from sending the welcome mail is caught here. The wizard therefore still
        // moves on to the completion step, and the account and its role stay as stored above.
        try
        {
            helper.SendRegistrationWelcomeEmail(email);
        }
        catch (Exception)
        {
        }
    }
}
