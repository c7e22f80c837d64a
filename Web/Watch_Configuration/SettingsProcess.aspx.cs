using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Data.SqlClient;
using Telerik.WebControls;


/// <summary>
/// ASP.NET code-behind for the Process/Service monitor Settings configuration page
/// </summary>
public partial class Watch_Configuration_SettingsProcess : System.Web.UI.Page
{
}
