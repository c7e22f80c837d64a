/// <summary>
/// Watch_Configuration_ReportManager class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class Watch_Configuration_ReportManager {
    
    /// <summary>
    /// echoCount control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox echoCount;
    
    /// <summary>
    /// allFail control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox allFail;
    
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
