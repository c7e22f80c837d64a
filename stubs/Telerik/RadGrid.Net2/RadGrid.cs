// Stand-in for Telerik's classic RadGrid (RadGrid.Net2): only the members this project uses.
// The grid binds on every request: from an explicit DataSource + DataBind(), else (in its Load)
// from DataSource, NeedDataSource or DataSourceID. Each data row becomes a GridDataItem whose
// cells are: expand column, row-indicator column, the declared columns, then (AutoGenerateColumns)
// one column per result field; ItemDataBound is raised per row, then DataBound. Rows render as
// table rows; with EnablePostBackOnRowClick a click on a row posts back, selects it and raises
// ItemCommand "RowClick"; with AllowRowSelect alone it selects the row in the browser, and a hidden
// field named after the grid brings that selection back with the next postback. The selected
// row indexes and the page index are kept in control state. GroupByExpressions show as group
// header rows (rows ordered by the group field); AllowPaging shows PageSize rows and page links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public enum GridGroupsChangingAction { Ungroup }

    public class GridItem : TableRow
    {
        internal GridItem(GridTableView owner, int index) { OwnerTableView = owner; ItemIndex = index; }
        public GridTableView OwnerTableView { get; }
        public int ItemIndex { get; }
        /// <summary>
        /// Always false: the stub has no edit mode, whereas RadGrid reports true for an item that
        /// is being edited.
        /// </summary>
        public bool IsInEditMode => false;
        public bool Selected
        {
            get => OwnerTableView.Owner.Selection.Contains(ItemIndex);
            set
            {
                List<int> selection = OwnerTableView.Owner.Selection;
                selection.Remove(ItemIndex);
                if (value) { selection.Clear(); selection.Add(ItemIndex); }
            }
        }
    }

    public class GridEditableItem : GridItem
    {
        internal GridEditableItem(GridTableView owner, int index) : base(owner, index) { }
    }

    public class GridDataItem : GridEditableItem
    {
        internal GridDataItem(GridTableView owner, int index) : base(owner, index) { }
        internal List<GridColumn> Columns;
        internal string GroupValue;
        public TableCell this[string uniqueName] =>
            Cells[Columns.FindIndex(c => string.Equals(c.UniqueName, uniqueName, StringComparison.OrdinalIgnoreCase))];
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(string commandName) : base(commandName, null) { }
    }

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class GridGroupsChangingEventArgs : EventArgs
    {
        public GridGroupsChangingAction Action { get; set; }
        public GridGroupByExpression Expression { get; set; }
        public bool Canceled { get; set; }
    }

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);
    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);
    public delegate void GridGroupsChangingEventHandler(object source, GridGroupsChangingEventArgs e);

    public class RadGrid : WebControl, IPostBackEventHandler, IPostBackDataHandler
    {
        public RadGrid() : base(HtmlTextWriterTag.Div) { MasterTableView = new GridTableView(this); }
        public string Skin { get; set; }
        /// <summary>
        /// Accepted but unused: headers render as plain text and nothing sorts, whereas RadGrid
        /// sorts on a header click when this is set.
        /// </summary>
        public bool AllowSorting { get; set; }
        public bool AllowPaging { get; set; }
        public int PageSize { get; set; } = 10;
        public GridLines GridLines { get; set; }
        public HorizontalAlign HorizontalAlign { get; set; }
        public TableItemStyle ItemStyle { get; } = new TableItemStyle();
        public TableItemStyle AlternatingItemStyle { get; } = new TableItemStyle();
        public bool ShowGroupPanel { get; set; }
        public bool GroupingEnabled { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        /// <summary>
        /// Like ShowGroupPanel and GroupingEnabled, only stored: every postback is a full one and
        /// no group panel is drawn, unlike RadGrid.
        /// </summary>
        public bool EnableAJAX { get; set; }
        public string DataSourceID { get; set; }
        public object DataSource { get; set; }
        public GridClientSettings ClientSettings { get; } = new GridClientSettings();
        public GridTableView MasterTableView { get; }
        public GridColumnCollection Columns => MasterTableView.Columns;
        public List<GridDataItem> Items => MasterTableView.Items;
        public List<GridDataItem> SelectedItems => Items.Where(i => i.Selected).ToList();
        public List<int> SelectedIndexes => SelectedItems.Select(i => i.ItemIndex).ToList();

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemDataBound;
        public event GridItemEventHandler ItemEvent;
        public event GridCommandEventHandler ItemCommand;
        /// <summary>
        /// ItemEvent and GroupsChanging are never raised in this stub; RadGrid raises
        /// GroupsChanging when a user changes the grouping, for example by ungrouping.
        /// </summary>
        public event GridGroupsChangingEventHandler GroupsChanging;
        public event EventHandler DataBound;
        public event EventHandler SelectedIndexChanged;

        internal List<int> Selection = new List<int>();
        int pageIndex, itemsPage = -1;
        bool bound;
        string[] fields = new string[0];
        List<object[]> rows = new List<object[]>();
        List<GridColumn> columns;

        public override void DataBind()
        {
            bound = true;
            object source = DataSource;
            string sourceID = string.IsNullOrEmpty(DataSourceID) ? MasterTableView.DataSourceID : DataSourceID;
            if (source == null && !string.IsNullOrEmpty(sourceID))
            {
                IDataSource dataSource = (IDataSource)(NamingContainer.FindControl(sourceID) ?? Page.FindControl(sourceID));
                dataSource.GetView("").Select(DataSourceSelectArguments.Empty, data => source = data);
            }
            Read(source);
            CreateItems();
            DataBound?.Invoke(this, EventArgs.Empty);
        }

        public void Rebind()
        {
            if (NeedDataSource != null) { DataSource = null; NeedDataSource(this, new GridNeedDataSourceEventArgs()); }
            DataBind();
        }

        // Copies the rows out of the source (a reader is read once), in group order where grouped.
        void Read(object source)
        {
            rows.Clear();
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is IDataReader reader)
            {
                fields = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                while (reader.Read()) { object[] row = new object[reader.FieldCount]; reader.GetValues(row); rows.Add(row); }
                reader.Close();   // as enumerating a data reader does: its connection is free again
            }
            else if (source is IEnumerable list)
            {
                PropertyDescriptorCollection properties = (list as ITypedList)?.GetItemProperties(null);
                foreach (object o in list)
                {
                    properties = properties ?? TypeDescriptor.GetProperties(o);
                    rows.Add(properties.Cast<PropertyDescriptor>().Select(p => p.GetValue(o)).ToArray());
                }
                fields = properties?.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray() ?? new string[0];
            }
            string group = GroupField;
            // Only the first field of the first GroupByExpression counts, and rows are ordered by
            // its text, so 10 comes before 9; RadGrid nests one group level per expression and
            // compares typed values.
            if (group != null) rows = rows.OrderBy(r => Value(r, group)).ToList();
        }

        string GroupField => MasterTableView.GroupByExpressions.Select(x => x.GroupByFields.FirstOrDefault()?.FieldName).FirstOrDefault();

        string Value(object[] row, string field)
        {
            int i = Array.FindIndex(fields, f => string.Equals(f, field?.Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
            return i < 0 || row[i] is DBNull ? "" : Convert.ToString(row[i]);
        }

        void CreateItems()
        {
            MasterTableView.AutoGeneratedColumns.Clear();
            if (AutoGenerateColumns)
                MasterTableView.AutoGeneratedColumns.AddRange(fields.Select(f => new GridBoundColumn { DataField = f, UniqueName = f, HeaderText = f }));
            columns = new List<GridColumn> { MasterTableView.ExpandCollapseColumn, MasterTableView.RowIndicatorColumn };
            columns.AddRange(MasterTableView.Columns.Concat(MasterTableView.AutoGeneratedColumns));
            for (int i = 0; i < columns.Count; i++) columns[i].OrderIndex = i;

            itemsPage = pageIndex;
            Items.Clear();
            IEnumerable<object[]> page = AllowPaging ? rows.Skip(pageIndex * PageSize).Take(PageSize) : rows;
            foreach (object[] row in page)
            {
                GridDataItem item = new GridDataItem(MasterTableView, Items.Count) { Columns = columns, GroupValue = Value(row, GroupField) };
                foreach (GridColumn column in columns)
                    item.Cells.Add(new TableCell { Text = column is GridBoundColumn bound ? Value(row, bound.DataField) : "" });
                Items.Add(item);
                ItemDataBound?.Invoke(this, new GridItemEventArgs(item));
            }
        }

        protected override void OnInit(EventArgs e)
        {
            Page.RegisterRequiresControlState(this);
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!bound)
            {
                // On a postback the items are rebuilt from the data source rather than restored
                // from view state as RadGrid does, so a NeedDataSource handler runs on every
                // request.
                if (DataSource == null) NeedDataSource?.Invoke(this, new GridNeedDataSourceEventArgs());
                DataBind();
            }
            else if (itemsPage != pageIndex) CreateItems();
        }

        // "r<index>" clicks a row, "p<index>" shows a page.
        public void RaisePostBackEvent(string argument)
        {
            int index = int.Parse(argument.Substring(1));
            if (argument[0] == 'p')
            {
                pageIndex = index;
                Selection.Clear();
                CreateItems();
                return;
            }
            Items[index].Selected = true;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            if (ClientSettings.EnablePostBackOnRowClick) ItemCommand?.Invoke(this, new GridCommandEventArgs("RowClick"));
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            Selection = postCollection[postDataKey].Split(',').Where(i => i != "").Select(int.Parse).ToList();
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override object SaveControlState() => new Triplet(base.SaveControlState(), Selection.ToArray(), pageIndex);

        protected override void LoadControlState(object savedState)
        {
            Triplet state = (Triplet)savedState;
            base.LoadControlState(state.First);
            Selection = new List<int>((int[])state.Second);
            pageIndex = (int)state.Third;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            List<GridColumn> shown = (columns ?? new List<GridColumn>()).Skip(2).Where(c => c.Visible).ToList();
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" value=\"" + string.Join(",", Selection) + "\" />");
            writer.Write("<table class=\"rgMasterTable\" style=\"width:100%\"><thead><tr>");
            foreach (GridColumn column in shown) writer.Write("<th>" + HttpUtility.HtmlEncode(column.HeaderText) + "</th>");
            writer.Write("</tr></thead><tbody>");
            string group = null, groupField = GroupField;
            foreach (GridDataItem item in Items)
            {
                if (groupField != null && item.GroupValue != group)
                {
                    group = item.GroupValue;
                    string title = MasterTableView.GroupByExpressions[0].SelectFields.FirstOrDefault()?.HeaderText ?? groupField;
                    writer.Write("<tr class=\"rgGroupHeader\"><td colspan=\"" + shown.Count + "\">" + HttpUtility.HtmlEncode(title + ": " + group) + "</td></tr>");
                }
                for (int i = 0; i < columns.Count; i++) item.Cells[i].Visible = i >= 2 && columns[i].Visible;
                item.CssClass = item.Selected ? "rgSelectedRow" : "rgRow";
                if (item.Selected) item.BackColor = System.Drawing.Color.LightSteelBlue;
                if (ClientSettings.EnablePostBackOnRowClick) item.Attributes["onclick"] = Page.ClientScript.GetPostBackEventReference(this, "r" + item.ItemIndex);
                else if (ClientSettings.Selecting.AllowRowSelect)
                    item.Attributes["onclick"] = "document.getElementsByName('" + UniqueID + "')[0].value='" + item.ItemIndex + "';var t=this.parentNode.rows;"
                        + "for(var k=0;k<t.length;k++)t[k].style.backgroundColor='';this.style.backgroundColor='LightSteelBlue';";
                item.RenderControl(writer);
            }
            int pages = AllowPaging ? (rows.Count + PageSize - 1) / PageSize : 0;
            if (pages > 1)
            {
                writer.Write("<tr class=\"rgPager\"><td colspan=\"" + shown.Count + "\">");
                for (int p = 0; p < pages; p++)
                    writer.Write(p == pageIndex ? "<b>" + (p + 1) + "</b> " : "<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, "p" + p) + "\">" + (p + 1) + "</a> ");
                writer.Write("</td></tr>");
            }
            writer.Write("</tbody></table>");
        }
    }
}
