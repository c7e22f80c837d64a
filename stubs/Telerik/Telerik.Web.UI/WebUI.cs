// Stand-in for Telerik.Web.UI's tool bar, script manager and loading panel: only the members this
// project uses. Tool bar buttons (drop-down buttons included) render as links that post back; a
// click raises ButtonClick with the button. There are no partial updates: the script manager
// renders nothing and the loading panel is never shown.
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : Control { }

    public class RadAjaxLoadingPanel : WebControl
    {
        public static string GetWebResourceUrl(Page page, string name) => string.Empty;
        protected override void Render(HtmlTextWriter writer) { }
    }

    public enum AnimationType { OutQuint }

    public class AnimationSettings
    {
        public AnimationType Type { get; set; }
        public int Duration { get; set; }
    }

    // Items are WebControls, so Hidden, ButtonText, DisplayType and the like are expando attributes.
    public class RadToolBarItem : WebControl
    {
        public string Text { get; set; }
        public string ImageUrl { get; set; }
    }

    public class RadToolBarButton : RadToolBarItem
    {
        public string CommandName { get; set; }
    }

    public class RadToolBarDropDown : RadToolBarItem
    {
        public Collection<RadToolBarButton> Buttons { get; } = new Collection<RadToolBarButton>();
    }

    public delegate void RadToolBarEventHandler(object sender, RadToolBarEventArgs e);

    public class RadToolBarEventArgs : EventArgs
    {
        public RadToolBarEventArgs(RadToolBarItem item) { Item = item; }
        public RadToolBarItem Item { get; }
    }

    public class RadToolBar : WebControl, IPostBackEventHandler
    {
        public RadToolBar() : base(HtmlTextWriterTag.Div) { }
        public string Skin { get; set; }
        public Collection<RadToolBarItem> Items { get; } = new Collection<RadToolBarItem>();
        public AnimationSettings CollapseAnimation { get; } = new AnimationSettings();
        public event RadToolBarEventHandler ButtonClick;

        // The argument is the item's index, or "drop-down index.button index".
        public void RaisePostBackEvent(string argument)
        {
            string[] i = argument.Split('.');
            RadToolBarItem item = Items[int.Parse(i[0])];
            if (i.Length > 1) item = ((RadToolBarDropDown)item).Buttons[int.Parse(i[1])];
            ButtonClick?.Invoke(this, new RadToolBarEventArgs(item));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].Visible) continue;
                if (Items[i] is RadToolBarDropDown dropDown)
                {
                    writer.Write("<span class=\"dropdown\">" + HttpUtility.HtmlEncode(dropDown.Text) + ": ");
                    for (int j = 0; j < dropDown.Buttons.Count; j++)
                        if (dropDown.Buttons[j].Visible) RenderButton(writer, dropDown.Buttons[j], i + "." + j);
                    writer.Write("</span> ");
                }
                else RenderButton(writer, Items[i], i.ToString());
            }
        }

        void RenderButton(HtmlTextWriter writer, RadToolBarItem button, string argument)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
            if (!string.IsNullOrEmpty(button.ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, button.ToolTip);
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            if (!string.IsNullOrEmpty(button.ImageUrl)) writer.Write("<img src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(button.ImageUrl)) + "\" alt=\"\" /> ");
            writer.Write(HttpUtility.HtmlEncode(button.Text));
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }
}
