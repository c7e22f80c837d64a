public partial class RecoverPassword {
    
    /// <summary>
    /// PasswordRecovery1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.PasswordRecovery PasswordRecovery1;
}
