/// <summary>
/// Watch_Configuration_SettingsTransactionTokenSettings class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class Watch_Configuration_SettingsTransactionTokenSettings {
    
    /// <summary>
    /// tokenType control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RadioButton tokenType;
    
    /// <summary>
    /// tokenName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox tokenName;
    
    /// <summary>
    /// tokenStruts control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RadioButton tokenStruts;
    
    /// <summary>
    /// Master property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    public new ASP.webwatchbot_master Master {
        get {
            return ((ASP.webwatchbot_master)(base.Master));
        }
    }
}
