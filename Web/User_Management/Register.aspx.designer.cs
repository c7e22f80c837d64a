// Served through its generated class by a Web.config handler entry, which gets session state only
// through this interface.
public partial class MemberPages_Register : System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// CreateUserWizard1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.CreateUserWizard CreateUserWizard1;
}
