// Stand-in for Telerik's classic RadComboBox (RadComboBox.Net2): only the members this project
// uses. A drop-down list: DataSource / DataTextField / DataValueField / DataBind, SelectedIndex and
// SelectedValue come from DropDownList, and the items and selection survive postbacks with it.
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadComboBox : DropDownList
    {
        public string Skin { get; set; }
        public int FindItemIndexByText(string text) => Items.IndexOf(Items.FindByText(text));
    }
}
