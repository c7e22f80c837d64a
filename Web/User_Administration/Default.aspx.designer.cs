public partial class User_Administration_Default {
    
    /// <summary>
    /// gridUserList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.WebControls.RadGrid gridUserList;
}
