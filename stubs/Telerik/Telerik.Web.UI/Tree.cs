// Stand-in for Telerik's tree view: only the members this project uses. Compiled twice: into
// Telerik.Web.UI, and with CLASSIC into RadTreeView.Net2 (namespace Telerik.WebControls, where node
// tags sit directly inside the tree and inside each other). Nodes render as nested lists of links;
// a click posts back, selects the node and raises NodeClick; +/- links post back to expand or
// collapse. The nodes (text, expanded, selected) are kept in view state, so nodes added by code on
// the first request are still there on postbacks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

#if CLASSIC
namespace Telerik.WebControls
#else
namespace Telerik.Web.UI
#endif
{
    public delegate void RadTreeNodeEventHandler(object sender, RadTreeNodeEventArgs e);

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
#if CLASSIC
        public RadTreeNode NodeBound => Node;
#endif
    }

    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        readonly RadTreeNode owner;
        internal RadTreeNodeCollection(RadTreeNode owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadTreeNode node)
        {
            node.ParentNode = owner;
            node.Siblings = this;
            base.InsertItem(index, node);
        }
        public RadTreeNode FindNodeByText(string text) => this.FirstOrDefault(n => n.Text == text);
        internal IEnumerable<RadTreeNode> All() => this.SelectMany(n => new[] { n }.Concat(n.Nodes.All()));
    }

#if CLASSIC
    [ParseChildren(true, "Nodes")]
#endif
    public class RadTreeNode : WebControl
    {
        public RadTreeNode() { Nodes = new RadTreeNodeCollection(this); }
        public RadTreeNode(string text) : this() { Text = text; }
        public string Text { get; set; }
        public bool Expanded { get; set; }
        public bool Selected { get; set; }
        public bool Checkable { get; set; }
        public RadTreeNodeCollection Nodes { get; }
        public RadTreeNode ParentNode { get; internal set; }
        internal RadTreeNodeCollection Siblings;
        public void Remove() => Siblings?.Remove(this);
    }

#if CLASSIC
    [ParseChildren(true, "Nodes")]
#endif
    public class RadTreeView : WebControl, IPostBackEventHandler
    {
        public RadTreeView() : base(HtmlTextWriterTag.Div) { Nodes = new RadTreeNodeCollection(null); }
        public RadTreeNodeCollection Nodes { get; }
        public bool AutoPostBack { get; set; }
        public bool SingleExpandPath { get; set; }
        public event RadTreeNodeEventHandler NodeClick;
        public RadTreeNode FindNodeByText(string text) => Nodes.All().FirstOrDefault(n => n.Text == text);
        public RadTreeNode SelectedNode => Nodes.All().FirstOrDefault(n => n.Selected);
        public void ClearSelectedNodes() { foreach (RadTreeNode n in Nodes.All()) n.Selected = false; }

        // The argument is the node's path of indexes ("2.0"); "t" before it toggles Expanded.
        public void RaisePostBackEvent(string argument)
        {
            RadTreeNode node = null;
            RadTreeNodeCollection level = Nodes;
            foreach (string i in argument.TrimStart('t').Split('.'))
            {
                node = level[int.Parse(i)];
                level = node.Nodes;
            }
            if (argument[0] == 't') { node.Expanded = !node.Expanded; return; }
            ClearSelectedNodes();
            node.Selected = true;
            NodeClick?.Invoke(this, new RadTreeNodeEventArgs(node));
        }

        protected override object SaveViewState() => new Pair(base.SaveViewState(), Save(Nodes));
        static object[] Save(RadTreeNodeCollection nodes) =>
            nodes.Select(n => (object)new object[] { n.Text, n.Expanded, n.Selected, Save(n.Nodes) }).ToArray();

        protected override void LoadViewState(object savedState)
        {
            Pair state = (Pair)savedState;
            base.LoadViewState(state.First);
            Nodes.Clear();
            Load(Nodes, (object[])state.Second);
        }
        static void Load(RadTreeNodeCollection nodes, object[] saved)
        {
            foreach (object[] s in saved)
            {
                RadTreeNode node = new RadTreeNode((string)s[0]) { Expanded = (bool)s[1], Selected = (bool)s[2] };
                nodes.Add(node);
                Load(node.Nodes, (object[])s[3]);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer) => Render(writer, Nodes, "");

        void Render(HtmlTextWriter writer, RadTreeNodeCollection nodes, string path)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < nodes.Count; i++)
            {
                RadTreeNode node = nodes[i];
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (node.Nodes.Count > 0) Link(writer, "t" + path + i, node.Expanded ? "-" : "+", "toggle");
                Link(writer, path + i, node.Text, node.Selected ? "node selected" : "node");
                if (node.Expanded && node.Nodes.Count > 0) Render(writer, node.Nodes, path + i + ".");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        void Link(HtmlTextWriter writer, string argument, string text, string cssClass)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
            writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            if (cssClass.EndsWith("selected")) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(HttpUtility.HtmlEncode(text));
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }
}
