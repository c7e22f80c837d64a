// Stand-in for Telerik's classic RadAjax (RadAjax.Net2): only the members this project uses. The
// settings are accepted from markup and code and do nothing: there are no partial updates, pages
// post back whole, and control IDs named in settings need not exist. The loading panel is never
// shown (its children stay in the control tree).
using System;
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadAjaxManager : Control
    {
        public AjaxSettingsCollection AjaxSettings { get; } = new AjaxSettingsCollection();
        public string DefaultLoadingPanelID { get; set; }
    }

    public class AjaxRequestEventArgs : EventArgs { }

    public class AjaxSettingsCollection : Collection<AjaxSetting> { }

    public class AjaxSetting
    {
        public string AjaxControlID { get; set; }
        public AjaxUpdatedControlsCollection UpdatedControls { get; } = new AjaxUpdatedControlsCollection();
    }

    public class AjaxUpdatedControlsCollection : Collection<AjaxUpdatedControl> { }

    public class AjaxUpdatedControl
    {
        public string ControlID { get; set; }
        public string LoadingPanelID { get; set; }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class AjaxLoadingPanel : WebControl
    {
        public bool IsSticky { get; set; }
        protected override void Render(HtmlTextWriter writer) { }
    }
}
