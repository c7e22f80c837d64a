/*
 * Builds a page's control tree in code: a tab strip whose two tabs switch between two page views,
 * the first holding a drop-down list and a label. FrameworkInitialize calls BuildControlTree,
 * which nests the form, tab strip and multi-page through AddParsed and stores each built control
 * in its matching field. After a postback from the drop-down list, the selection-changed handler
 * copies the selected value into the label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace ASP
{
    /// <summary>
    /// Implementing IRequiresSessionState gives requests for this page read and write access to
    /// session state.
    /// </summary>
    public class test_testtabstrip2_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected Telerik.WebControls.RadTabStrip RadTabStrip1;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected System.Web.UI.WebControls.Label Label1;
        protected Telerik.WebControls.PageView PageView1;
        protected Telerik.WebControls.PageView PageView2;
        protected Telerik.WebControls.RadMultiPage RadMultiPage1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        public test_testtabstrip2_aspx()
        {
            this.AppRelativeVirtualPath = "~/Test/TestTabStrip2.aspx";
        }

        /// <summary>
        /// Both controls are found in PageViews[0], which is PageView1 because BuildMultiPage adds
        /// it first. Choosing "oranges" sets the label text to "oranges", since each item's value
        /// equals its text.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((System.Web.UI.WebControls.Label)RadMultiPage1.PageViews[0].FindControl("Label1")).Text = ((System.Web.UI.WebControls.DropDownList)RadMultiPage1.PageViews[0].FindControl("DropDownList1")).SelectedValue;
        }

        /// <summary>
        /// The base call runs before the tree is built, so every control exists before the page's
        /// later lifecycle events and postback handling.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
        }

        /// <summary>
        /// The parent must implement IParserAccessor, or the cast throws. Adding through
        /// AddParsedSubObject lets each parent decide how it accepts the child.
        /// </summary>
        private static void AddParsed(object parent, object child)
        {
            ((IParserAccessor)parent).AddParsedSubObject(child);
        }

        /// <summary>
        /// Literal controls hold the surrounding markup, so controls are added in document order:
        /// doctype, html, head, then the body with the form.
        /// </summary>
        private void BuildControlTree()
        {
            AddParsed(this, new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            AddParsed(this, new LiteralControl("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));

            HtmlHead head = new HtmlHead("head");
            HtmlTitle title = new HtmlTitle();
            AddParsed(title, new LiteralControl("Untitled Page"));
            AddParsed(head, title);
            AddParsed(this, head);

            AddParsed(this, new LiteralControl("\r\n<body>\r\n    "));
            AddParsed(this, BuildForm());
            AddParsed(this, new LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        /// <summary>
        /// The tab strip is added before the multi-page, so the tabs render above the views they
        /// switch.
        /// </summary>
        private HtmlForm BuildForm()
        {
            form1 = new HtmlForm();
            form1.ID = "form1";
            AddParsed(form1, new LiteralControl("\r\n    <div>\r\n                "));
            AddParsed(form1, BuildTabStrip());
            AddParsed(form1, new LiteralControl("\r\n                "));
            AddParsed(form1, BuildMultiPage());
            AddParsed(form1, new LiteralControl("\r\n    </div>\r\n    "));
            return form1;
        }

        private Telerik.WebControls.RadTabStrip BuildTabStrip()
        {
            RadTabStrip1 = new Telerik.WebControls.RadTabStrip();
            RadTabStrip1.ID = "RadTabStrip1";
            RadTabStrip1.Align = Telerik.WebControls.TabStripAlign.Left;
            RadTabStrip1.Skin = "Office2007";
            // This must match the ID given in BuildMultiPage, or the tab strip finds no multi-page
            // to switch.
            RadTabStrip1.MultiPageID = "RadMultiPage1";
            // This starts on the first tab, matching the multi-page's starting view.
            RadTabStrip1.SelectedIndex = 0;
            RadTabStrip1.Width = new Unit(501d, UnitType.Pixel);
            RadTabStrip1.ReorderTabRows = false;

            // Each tab names the page view it shows through PageViewID.
            Telerik.WebControls.Tab generalTab = new Telerik.WebControls.Tab();
            generalTab.PageViewID = "Pageview1";
            generalTab.Text = "General";
            RadTabStrip1.Tabs.Add(generalTab);

            Telerik.WebControls.Tab alarmTab = new Telerik.WebControls.Tab();
            alarmTab.PageViewID = "Pageview2";
            alarmTab.Text = "Alarm";
            RadTabStrip1.Tabs.Add(alarmTab);

            return RadTabStrip1;
        }

        private Telerik.WebControls.RadMultiPage BuildMultiPage()
        {
            RadMultiPage1 = new Telerik.WebControls.RadMultiPage();
            RadMultiPage1.ID = "RadMultiPage1";
            // Selecting view 0 shows PageView1 first, in step with the tab strip's selected index.
            RadMultiPage1.SelectedIndex = 0;
            AddParsed(RadMultiPage1, new LiteralControl("\r\n                    "));
            AddParsed(RadMultiPage1, BuildPageView1());
            AddParsed(RadMultiPage1, new LiteralControl("\r\n                    "));
            AddParsed(RadMultiPage1, BuildPageView2());
            AddParsed(RadMultiPage1, new LiteralControl("\r\n                    "));
            return RadMultiPage1;
        }

        /// <summary>
        /// The drop-down list and label are stored in fields and also placed inside this view.
        /// </summary>
        private Telerik.WebControls.PageView BuildPageView1()
        {
            PageView1 = new Telerik.WebControls.PageView();
            PageView1.ID = "PageView1";
            PageView1.Width = new Unit(100d, UnitType.Percentage);

            DropDownList1 = new System.Web.UI.WebControls.DropDownList();
            DropDownList1.ID = "DropDownList1";
            // Each change of selection posts the form back, which raises SelectedIndexChanged on
            // the server.
            DropDownList1.AutoPostBack = true;
            // A ListItem built from one string uses it as both text and value.
            DropDownList1.Items.Add(new ListItem("apples"));
            DropDownList1.Items.Add(new ListItem("oranges"));
            DropDownList1.Items.Add(new ListItem("bananas"));
            DropDownList1.SelectedIndexChanged += new EventHandler(DropDownList1_SelectedIndexChanged);

            Label1 = new System.Web.UI.WebControls.Label();
            Label1.ID = "Label1";

            AddParsed(PageView1, new LiteralControl("\r\n                        "));
            AddParsed(PageView1, DropDownList1);
            AddParsed(PageView1, new LiteralControl("\r\n                        "));
            AddParsed(PageView1, Label1);
            return PageView1;
        }

        /// <summary>
        /// Holds only fixed literal text and no server controls.
        /// </summary>
        private Telerik.WebControls.PageView BuildPageView2()
        {
            PageView2 = new Telerik.WebControls.PageView();
            PageView2.ID = "PageView2";
            PageView2.Width = new Unit(100d, UnitType.Percentage);
            AddParsed(PageView2, new LiteralControl("PageView"));
            return PageView2;
        }
    }
}
