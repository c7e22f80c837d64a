// Stand-in for Telerik's classic RadSplitter (RadSplitter.Net2): only the members this project
// uses. A plain layout container: the splitter lays its panes out side by side (Horizontal: one
// above the other) with CSS flex; panes are scrolling boxes; split bars are thin dividers.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public enum RadSplitterOrientation { Vertical, Horizontal }
    public enum RadSplitterPaneScrolling { Both, None }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSplitter : WebControl
    {
        public RadSplitter() : base(HtmlTextWriterTag.Div) { }
        public RadSplitterOrientation Orientation { get; set; }
        public ControlCollection Items => Controls;

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("display", "flex");
            writer.AddStyleAttribute("flex-direction", Orientation == RadSplitterOrientation.Horizontal ? "column" : "row");
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPane : WebControl
    {
        public RadPane() : base(HtmlTextWriterTag.Div) { }
        public RadSplitterPaneScrolling Scrolling { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("overflow", Scrolling == RadSplitterPaneScrolling.None ? "hidden" : "auto");
            writer.AddStyleAttribute("flex", "none");
        }
    }

    public class RadSplitBar : Control
    {
        public bool EnableResize { get; set; }
        protected override void Render(HtmlTextWriter writer) => writer.Write("<div style=\"flex:none;min-width:4px;min-height:4px;background:#ccc\"></div>");
    }
}
