public partial class Watch_Configuration_SettingsMailRT : System.Web.UI.Page
{
}
