// Stand-in for Telerik's classic tab strip (RadTabStrip.Net2): only the members this project uses.
// Tabs render as links that post back; a click selects the tab and raises TabClick. The linked
// RadMultiPage (MultiPageID) shows the page view of the selected tab: the one whose ID is the tab's
// PageViewID (letter case ignored), else the one at the tab's position.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.RadTabStripUtils
{
    public class RadSkinnableControl : WebControl
    {
        /// <summary>
        /// Skin is stored but never applied, unlike Telerik, where the named skin sets the
        /// control's look.
        /// </summary>
        public string Skin { get; set; }
    }
}

namespace Telerik.WebControls
{
    public enum TabStripAlign { Left, Justify }
    public enum RadTabStripOrientation { HorizontalTop }
    public delegate void TabStripEventHandler(object sender, TabStripEventArgs e);

    public class TabStripEventArgs : EventArgs
    {
        public TabStripEventArgs(Tab tab) { Tab = tab; }
        public Tab Tab { get; }
    }

    public class Tab : Control
    {
        internal RadTabStrip Owner;
        public string PageViewID { get; set; }
        public string Text { get; set; }
        public int Index => Owner == null ? -1 : Owner.Tabs.IndexOf(this);
        public bool Selected
        {
            get => Owner != null && Owner.SelectedIndex == Index;
            set { if (value && Owner != null) Owner.SelectedIndex = Index; }
        }
    }

    public class TabCollection : Collection<Tab>
    {
        readonly RadTabStrip owner;
        internal TabCollection(RadTabStrip owner) { this.owner = owner; }
        protected override void InsertItem(int index, Tab tab) { tab.Owner = owner; base.InsertItem(index, tab); }
    }

    public class RadTabStrip : Telerik.RadTabStripUtils.RadSkinnableControl, IPostBackEventHandler
    {
        public RadTabStrip() { Tabs = new TabCollection(this); }
        public TabCollection Tabs { get; }
        public TabStripAlign Align { get; set; }
        public string MultiPageID { get; set; }
        public bool ReorderTabRows { get; set; }
        public RadTabStripOrientation Orientation { get; set; }
        /// <summary>
        /// Align, ReorderTabRows, Orientation and AutoPostBack are kept but ignored, so every tab
        /// click posts back, whereas Telerik's tab strip with AutoPostBack off switches tabs in the
        /// browser without a postback.
        /// </summary>
        public bool AutoPostBack { get; set; }
        public int SelectedIndex { get => (int?)ViewState["SelectedIndex"] ?? -1; set => ViewState["SelectedIndex"] = value; }
        public event TabStripEventHandler TabClick;

        public void RaisePostBackEvent(string argument)
        {
            Tab tab = Tabs[int.Parse(argument)];
            SelectedIndex = tab.Index;
            TabClick?.Invoke(this, new TabStripEventArgs(tab));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (string.IsNullOrEmpty(MultiPageID) || SelectedIndex < 0 || SelectedIndex >= Tabs.Count) return;
            if (NamingContainer.FindControl(MultiPageID) is RadMultiPage multiPage)
            {
                List<PageView> views = multiPage.PageViews;
                int i = views.FindIndex(v => string.Equals(v.ID, Tabs[SelectedIndex].PageViewID, StringComparison.OrdinalIgnoreCase));
                multiPage.SelectedIndex = i >= 0 ? i : SelectedIndex;
            }
        }

        // Hidden tabs are remembered with the view state (tabs are not child controls).
        protected override object SaveViewState() => new Pair(base.SaveViewState(), string.Concat(Tabs.Select(t => t.Visible ? "1" : "0")));

        protected override void LoadViewState(object savedState)
        {
            Pair state = (Pair)savedState;
            base.LoadViewState(state.First);
            string visible = (string)state.Second;
            for (int i = 0; i < visible.Length && i < Tabs.Count; i++) Tabs[i].Visible = visible[i] == '1';
        }

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Tab tab in Tabs.Where(t => t.Visible))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, tab.Index.ToString()));
                writer.AddAttribute(HtmlTextWriterAttribute.Class, tab.Selected ? "tab selected" : "tab");
                if (tab.Selected) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(tab.Text));
                writer.RenderEndTag();
                writer.Write(" ");
            }
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public RadMultiPage() : base(HtmlTextWriterTag.Div) { }
        public int SelectedIndex { get => (int?)ViewState["SelectedIndex"] ?? 0; set => ViewState["SelectedIndex"] = value; }
        public List<PageView> PageViews => Controls.OfType<PageView>().ToList();

        // Only the shown view takes part in the next postback: the browser posts nothing of the
        // others, so their check boxes and radio buttons would read as cleared (or fail validation).
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            List<PageView> views = PageViews;
            for (int i = 0; i < views.Count; i++) views[i].Visible = i == SelectedIndex;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            List<PageView> views = PageViews;
            if (SelectedIndex >= 0 && SelectedIndex < views.Count) views[SelectedIndex].RenderControl(writer);
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class PageView : WebControl
    {
        public PageView() : base(HtmlTextWriterTag.Div) { }
        public bool Selected
        {
            get => Parent is RadMultiPage m && m.PageViews.IndexOf(this) == m.SelectedIndex;
            set { if (value && Parent is RadMultiPage m) m.SelectedIndex = m.PageViews.IndexOf(this); }
        }
    }
}
