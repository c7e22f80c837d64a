// Stand-in for Telerik's classic RadToolbar: only the members this project uses. Buttons render as
// links that post back; a click raises OnClick (also wired from markup as OnClick="...", which the
// page parser maps to an event named Click) with the button, whose CommandName the code reads.
using System;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadToolbarButton : WebControl
    {
        public enum ButtonDisplayType { TextImage, ImageAndText }
        public string ButtonImage { get; set; }
        public string ButtonText { get; set; }
        public string CommandName { get; set; }
        public bool Hidden { get; set; }
        /// <summary>
        /// ButtonImage, DisplayType and the toolbar's Skin are never read, so buttons render as
        /// plain text links, whereas Telerik's toolbar shows each button's image styled by the
        /// skin.
        /// </summary>
        public ButtonDisplayType DisplayType { get; set; }
    }

    public class RadToolbarSeparator : Control { }

    public class RadToolbarClickEventArgs : EventArgs
    {
        public RadToolbarClickEventArgs(RadToolbarButton button) { Button = button; }
        public RadToolbarButton Button { get; }
    }

    public class RadToolbar : WebControl, IPostBackEventHandler
    {
        public delegate void OnClickDelegate(object sender, RadToolbarClickEventArgs e);
        public RadToolbar() : base(HtmlTextWriterTag.Div) { }
        public bool AutoPostBack { get; set; }
        public string Skin { get; set; }
        public Collection<Control> Items { get; } = new Collection<Control>();
        public event OnClickDelegate OnClick;
        public event OnClickDelegate Click { add => OnClick += value; remove => OnClick -= value; }

        public void RaisePostBackEvent(string argument) =>
            OnClick?.Invoke(this, new RadToolbarClickEventArgs((RadToolbarButton)Items[int.Parse(argument)]));

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (!(Items[i] is RadToolbarButton button)) { writer.Write("| "); continue; }
                if (button.Hidden || !button.Visible) continue;
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
                if (!string.IsNullOrEmpty(button.ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, button.ToolTip);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(button.ButtonText));
                writer.RenderEndTag();
                writer.Write(" ");
            }
        }
    }
}
