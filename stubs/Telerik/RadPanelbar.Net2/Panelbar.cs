// Stand-in for Telerik's classic RadPanelbar: only the members this project uses. Items render as a
// nested list: an item made with a URL is a link to it, a separator is a rule, any other item is a
// link that posts back and raises ItemClick with the item.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadPanelItem : WebControl
    {
        public RadPanelItem() { }
        public RadPanelItem(string text) { Text = text; }
        public RadPanelItem(string text, string navigateUrl) { Text = text; this.navigateUrl = navigateUrl; }
        readonly string navigateUrl;
        public string Text { get; set; }
        /// <summary>
        /// Expanded is stored but never read: every child item is always rendered open, whereas
        /// Telerik's panel bar shows an item's children only when that item is expanded.
        /// </summary>
        public bool Expanded { get; set; }
        public bool IsSeparator { get; set; }
        public List<RadPanelItem> Items { get; } = new List<RadPanelItem>();

        internal void Render(HtmlTextWriter writer, RadPanelbar bar, string path)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Li);
            if (IsSeparator) writer.Write("<hr />");
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, navigateUrl ?? bar.Page.ClientScript.GetPostBackClientHyperlink(bar, path));
                if (!string.IsNullOrEmpty(ToolTip)) writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip);
                if (Font.Bold) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(Text));
                writer.RenderEndTag();
            }
            RadPanelbar.Render(writer, bar, Items, path + ".");
            writer.RenderEndTag();
        }
    }

    public class RadPanelbarEventArgs : EventArgs
    {
        public RadPanelbarEventArgs(RadPanelItem item) { Item = item; }
        public RadPanelItem Item { get; }
    }

    public delegate void RadPanelbarEventHandler(object sender, RadPanelbarEventArgs e);

    public class RadPanelbar : WebControl, IPostBackEventHandler
    {
        public RadPanelbar() : base(HtmlTextWriterTag.Div) { }
        /// <summary>
        /// Skin is kept but never applied, while Telerik's panel bar takes its look from the named
        /// skin.
        /// </summary>
        public string Skin { get; set; }
        public List<RadPanelItem> Items { get; } = new List<RadPanelItem>();
        public event RadPanelbarEventHandler ItemClick;

        public RadPanelItem FindItemByText(string text) => All(Items).FirstOrDefault(i => i.Text == text);
        static IEnumerable<RadPanelItem> All(List<RadPanelItem> items) => items.SelectMany(i => new[] { i }.Concat(All(i.Items)));

        // The argument is the item's path of indexes ("1.0").
        public void RaisePostBackEvent(string argument)
        {
            RadPanelItem item = null;
            List<RadPanelItem> level = Items;
            foreach (string i in argument.Split('.')) { item = level[int.Parse(i)]; level = item.Items; }
            ItemClick?.Invoke(this, new RadPanelbarEventArgs(item));
        }

        protected override void RenderContents(HtmlTextWriter writer) => Render(writer, this, Items, "");

        internal static void Render(HtmlTextWriter writer, RadPanelbar bar, List<RadPanelItem> items, string path)
        {
            if (items.Count == 0) return;
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < items.Count; i++) items[i].Render(writer, bar, path + i);
            writer.RenderEndTag();
        }
    }
}
