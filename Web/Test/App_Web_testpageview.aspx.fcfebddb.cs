/*
 * Builds an ASP.NET Web Forms page entirely in code. The page has a one-tab RadTabStrip linked to
 * a RadMultiPage with one PageView, and that view lays out two RadGrid controls and six buttons
 * inside HTML table markup. FrameworkInitialize calls __BuildControlTree, which calls builder
 * methods top-down; each builder creates a control, stores it in its protected field where one
 * exists, sets properties and appends children with IParserAccessor.AddParsedSubObject in markup
 * order. Most builders also pass the control to __PageInspector_SetTraceData. Both grids take
 * their rows from one NeedDataSource handler that fills an in-memory DataTable. Two statics are
 * shared by all instances: the file dependency list, computed by the first constructed instance,
 * and a trace method resolved by reflection that may be null.
 */
using System;
using System.Data;

namespace ASP {
    
    
    /// <summary>
    /// A Page subclass that also declares IRequiresSessionState, which makes ASP.NET give each
    /// request read/write session state. It also declares IHttpHandler, whose ProcessRequest it
    /// overrides below. The protected control fields stay null until FrameworkInitialize has run
    /// the builders that assign them.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class test_testpageview_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Assigned in __BuildControlRadTabStrip2; holds the single tab whose PageViewID points at
        /// PageView1.
        /// </summary>
        protected Telerik.WebControls.RadTabStrip RadTabStrip2;
        
        /// <summary>
        /// Assigned in __BuildControlgridAvailableWatchItems. It is the only grid whose
        /// MasterTableView columns and client scrolling get configured.
        /// </summary>
        protected Telerik.WebControls.RadGrid gridAvailableWatchItems;
        
        /// <summary>
        /// The six button fields get only ID, text and a 100px width from their builders, and no
        /// Click handler is attached to any of them in this class.
        /// </summary>
        protected System.Web.UI.WebControls.Button Add;
        
        protected System.Web.UI.WebControls.Button AddAll;
        
        protected System.Web.UI.WebControls.Button Remove;
        
        protected System.Web.UI.WebControls.Button RemoveAll;
        
        /// <summary>
        /// Assigned in __BuildControlRadgrid2. It shares both event handlers with
        /// gridAvailableWatchItems, so it binds the same rows.
        /// </summary>
        protected Telerik.WebControls.RadGrid Radgrid2;
        
        protected System.Web.UI.WebControls.Button MoveUp;
        
        protected System.Web.UI.WebControls.Button MoveDown;
        
        /// <summary>
        /// Assigned in __BuildControlPageView1. Its ID "PageView1" must match the tab's PageViewID
        /// for the tab to select this view.
        /// </summary>
        protected Telerik.WebControls.PageView PageView1;
        
        protected Telerik.WebControls.RadMultiPage RadMultiPage1;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Shared by every instance of the page type. The first constructor run sets it to true
        /// after filling __fileDependencies.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds whatever GetWrappedFileDependencies returns, kept as object and handed back
        /// unchanged to AddWrappedFileDependencies in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Supplies data to whichever grid raises NeedDataSource; both grids subscribe here. It
        /// builds a fresh seven-column DataTable with three rows on every call and assigns it to
        /// the grid passed as source, so the cast to RadGrid relies on only RadGrid controls wiring
        /// this handler.
        /// </summary>
        protected void gridAvailableWatchItems_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Columns are added in this order, and that order fixes the ItemArray positions:
            // FirstName 0, LastName 1, CompanyName 2, email 3. Columns created with only a name
            // hold strings.
            DataTable dt = new DataTable("customers");
            DataColumn dcFirst = new DataColumn("FirstName");
            DataColumn dcLast = new DataColumn("LastName"); 
            DataColumn dcCompany = new DataColumn("CompanyName");
            DataColumn dcEmail = new DataColumn("email");
            dt.Columns.Add(dcFirst);
            dt.Columns.Add(dcLast);
            dt.Columns.Add(dcCompany);
            dt.Columns.Add(dcEmail);

            // The three attachment columns take ItemArray positions 4, 5 and 6.
            dt.Columns.Add(new DataColumn("attachment1"));
            dt.Columns.Add(new DataColumn("attachment2"));
            dt.Columns.Add(new DataColumn("attachment3"));
 
            // Seven slots, one per column added above. Assigning an ItemArray longer than the
            // column count throws, so this size must track the columns.
            object[] objValues = new object[7];

            // The bounds 1..1 make the body run exactly once, so the table ends up with three
            // rows.
            for (int i = 1; i <= 1; i++)
            {
                // First row
                DataRow drow = dt.NewRow();
                // The same objValues array is overwritten for each row and assigned to that row
                // before the next set of values is written.
                objValues[0] = "Alex";
                objValues[1] = "Sample";
                objValues[2] = "Company FirstName";
                objValues[3] = "emailaddress";
                // The attachment paths rotate across rows: row one holds file1, file2, file3; row
                // two holds file2, file3, file1; row three holds file3, file1, file2.
                objValues[4] = @"c:\temp\file1.txt";
                objValues[5] = @"c:\temp\file2.txt";
                objValues[6] = @"c:\temp\file3.txt";
 
                // NewRow gives a row with the table's schema that is not yet in Rows. Values are
                // set through ItemArray first, and Rows.Add then appends the row.
                drow.ItemArray = objValues;
                dt.Rows.Add(drow);
 
                // Second row
                DataRow drow2 = dt.NewRow();
                // The second row follows the same pattern, reusing objValues with the attachments
                // shifted by one position.
                objValues[0] = "Jordan";
                objValues[1] = "Example";
                objValues[2] = "Company B";
                objValues[3] = "emailaddress";
                objValues[4] = @"c:\temp\file2.txt";
                objValues[5] = @"c:\temp\file3.txt";
                objValues[6] = @"c:\temp\file1.txt";
 
                drow2.ItemArray = objValues;
                dt.Rows.Add(drow2);
 
                // Third row
                DataRow drow3 = dt.NewRow();
                // The third row shifts the attachments once more, so each file appears in each
                // attachment column exactly once across the table.
                objValues[0] = "Taylor";
                objValues[1] = "Demo";
                objValues[2] = "Company C";
                objValues[3] = "emailaddress";
                objValues[4] = @"c:\temp\file3.txt";
                objValues[5] = @"c:\temp\file1.txt";
                objValues[6] = @"c:\temp\file2.txt";

                drow3.ItemArray = objValues;
                dt.Rows.Add(drow3);
            }
 
            // Print FirstName fields
            foreach (DataRow dr in dt.Rows)
            {
                // Writes each row's FirstName to the process console, three lines in all, not to
                // the HTTP response. The grid's output does not depend on this loop.
                Console.WriteLine(dr["FirstName"]);
            }

            // The DataTable is handed to the grid that asked for it here; the grid binds it after
            // this handler returns.
            ((Telerik.WebControls.RadGrid)source).DataSource = dt;
        }

        protected void gridAvailableWatchItems_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
        }


        /// <summary>
        /// Sets the page's app-relative path on every instance. On the first construction only, it
        /// computes and caches the file dependency list and sets ScriptTimeout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public test_testpageview_aspx() {
            // The path identifies this page as ~/Test/TestPageview.aspx; the same string is the
            // sole entry of the dependency list below.
            this.AppRelativeVirtualPath = "~/Test/TestPageview.aspx";
            // Only the first constructed instance takes this branch, and later instances reuse the
            // cached __fileDependencies. The constructor always runs before FrameworkInitialize on
            // the same instance, so that method sees the value set.
            if ((global::ASP.test_testpageview_aspx.__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/Test/TestPageview.aspx";
                // The list is stored before __initialized becomes true, so on a single thread a
                // true flag always comes with a filled list.
                global::ASP.test_testpageview_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.test_testpageview_aspx.__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows about 347 days per request
            // (30,000,000 / 86,400). It is reassigned on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Casts Context.Profile to DefaultProfile. If the configured profile is a different type,
        /// the cast throws InvalidCastException on access.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to global_asax. The cast throws if the application
        /// instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }



        /// <summary>
        /// Resolves a public method by name on a tracing helper type through reflection.
        /// Type.GetType is called with throwOnError false, so a missing assembly or type gives
        /// null, and GetMethod also gives null when no public method has that name. It is called
        /// once, from the static initializer of __PageInspector_SetTraceDataMethod.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // The last argument, ignoreCase false, makes the assembly-qualified name match
            // case-sensitively.
            System.Type helper = System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helper != null)) {
                return helper.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Does nothing when the helper method was not found. Otherwise it invokes that static
        /// method (null target) with the caller's array, passed through unchanged.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((global::ASP.test_testpageview_aspx.__PageInspector_SetTraceDataMethod != null)) {
                global::ASP.test_testpageview_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }


        /// <summary>
        /// First child of the page, so the DOCTYPE is written before anything else; the two string
        /// pieces form one literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control2() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                    ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 249, 129, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Emits the opening html element that __BuildControl__control31 closes at the end of the
        /// page.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control3() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3151, 50, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Text node placed inside the title element by __BuildControl__control5.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control6() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("Untitled Page");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3235, 13, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the title element and nests the "Untitled Page" literal inside it through
        /// AddParsedSubObject.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            System.Web.UI.LiteralControl __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            __ctrl1 = this.__BuildControl__control6();
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3228, 28, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the head element with the tag name "head" and nests the title built by
        /// __BuildControl__control5 inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            __ctrl1 = this.__BuildControl__control5();
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3201, 64, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Opens the body element, which __BuildControl__control31 closes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control7() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3265, 14, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Opens the div that __BuildControl__control30 closes; it is the first child of form1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control8() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n    <div>\r\n        ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3311, 21, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the only tab. PageViewID "PageView1" ties it to the PageView whose ID is set in
        /// __BuildControlPageView1, so renaming either one breaks the link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.Tab __BuildControl__control10() {
            Telerik.WebControls.Tab __ctrl;
            __ctrl = new Telerik.WebControls.Tab();
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.PageViewID = "PageView1";
            __ctrl.Text = "Root Tab 1";
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3434, 93, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the tab strip's existing Tabs collection instead of returning a control; the strip
        /// passes in its own collection.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1312:VariableNamesMustBeCamelCase", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(Telerik.WebControls.TabCollection __ctrl) {
            Telerik.WebControls.Tab __ctrl1;
            __ctrl1 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Stores the strip in RadTabStrip2 before setting properties and its width of 844px, then
        /// adds the single tab through __BuildControl__control9.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.RadTabStrip __BuildControlRadTabStrip2() {
            Telerik.WebControls.RadTabStrip __ctrl;
            __ctrl = new Telerik.WebControls.RadTabStrip();
            this.RadTabStrip2 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadTabStrip2";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(844D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__BuildControl__control9(__ctrl.Tabs);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3332, 244, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Opens an outer table, row and 100px cell. __BuildControl__control30 later closes them
        /// after RadMultiPage1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control11() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n        <table border=\"1\">\r\n            <tr>\r\n                <td style=\"width" +
                    ": 100px\">\r\n        ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3576, 99, true });
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control12() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3774, 14, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Opens the nested tables inside PageView1 and the first cell, captioned "Available Watch
        /// Items", which holds gridAvailableWatchItems.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control13() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n                <table border=\"1\">\r\n                    <tr>\r\n                  " +
                    "      <td style=\"width: 100px\">\r\n                <table>\r\n                  " +
                    "  <tr>\r\n                        <td align=\"center\" valign=\"top\">\r\n                  " +
                    "          Available Watch Items<br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3832, 309, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the hidden row indicator column's header to 20px wide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control16(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Builds the row indicator column, hidden through Visible false, with its header style set
        /// by __BuildControl__control16.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.GridRowIndicatorColumn __BuildControl__control15() {
            Telerik.WebControls.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.WebControls.GridRowIndicatorColumn();
            __ctrl.Visible = false;
            this.__BuildControl__control16(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the hidden expand column's header to 20px wide.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control18(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Builds the expand/collapse column, hidden and not resizable, with its header style set
        /// by __BuildControl__control18.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.GridExpandColumn __BuildControl__control17() {
            Telerik.WebControls.GridExpandColumn __ctrl;
            __ctrl = new Telerik.WebControls.GridExpandColumn();
            __ctrl.Resizable = false;
            __ctrl.Visible = false;
            this.__BuildControl__control18(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// Configures the MasterTableView of gridAvailableWatchItems only: it installs the hidden
        /// row indicator and expand/collapse columns. Radgrid2 never calls this, so its table view
        /// keeps default settings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control14(Telerik.WebControls.GridTableView __ctrl) {
            Telerik.WebControls.GridRowIndicatorColumn __ctrl1;
            Telerik.WebControls.GridExpandColumn __ctrl2;
            __ctrl1 = this.__BuildControl__control15();
            __ctrl.RowIndicatorColumn = __ctrl1;
            __ctrl2 = this.__BuildControl__control17();
            __ctrl.ExpandCollapseColumn = __ctrl2;
        }
        
        /// <summary>
        /// Turns on client-side scrolling with static headers, so the header row stays in place
        /// while the 380px-high body scrolls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control20(Telerik.WebControls.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            __ctrl.UseStaticHeaders = true;
        }
        
        /// <summary>
        /// Applies the scrolling settings to the ClientSettings of gridAvailableWatchItems only.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control19(Telerik.WebControls.GridClientSettings __ctrl) {
            this.__BuildControl__control20(__ctrl.Scrolling);
        }
        
        /// <summary>
        /// Builds the first grid: 250 by 380px, Outlook2007 skin, sorting and AJAX on, no grid
        /// lines. It then applies the table view and client settings before attaching the two event
        /// handlers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.RadGrid __BuildControlgridAvailableWatchItems() {
            Telerik.WebControls.RadGrid __ctrl;
            __ctrl = new Telerik.WebControls.RadGrid();
            this.gridAvailableWatchItems = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "gridAvailableWatchItems";
            __ctrl.AllowSorting = true;
            __ctrl.EnableAJAX = true;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.Height = new System.Web.UI.WebControls.Unit(380D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Skin = "Outlook2007";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(250D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__BuildControl__control14(__ctrl.MasterTableView);
            this.__BuildControl__control19(__ctrl.ClientSettings);
            __ctrl.ItemDataBound += new Telerik.WebControls.GridItemEventHandler(this.gridAvailableWatchItems_ItemDataBound);
            // Once subscribed, the grid raises NeedDataSource when it needs data, and
            // gridAvailableWatchItems_NeedDataSource answers with the three-row DataTable.
            __ctrl.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(this.gridAvailableWatchItems_NeedDataSource);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 4141, 1145, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the first grid's cell and opens the centered cell holding the four add/remove
        /// buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control21() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"center\" valign" +
                    "=\"top\">\r\n                            <br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5286, 155, true });
            return __ctrl;
        }

        /// <summary>
        /// Each button builder follows the same steps: store the field, apply the skin, then set
        /// ID, text and a 100px width. Only ID and text differ from one button to the next.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlAdd() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Add = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Add";
            __ctrl.Text = "Add";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5441, 63, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Two line breaks separating Add from Add All; __BuildControl__control23 and
        /// __BuildControl__control24 emit the same markup between the later buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control22() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("<br />\r\n                            <br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5504, 72, true });
            return __ctrl;
        }

        /// <summary>
        /// Builds the Add All button with ID "AddAll".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlAddAll() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.AddAll = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "AddAll";
            __ctrl.Text = "Add All";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5576, 70, false });
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control23() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("<br />\r\n                            <br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5646, 72, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Remove button with ID "Remove".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlRemove() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.Remove = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Remove";
            __ctrl.Text = "Remove";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5718, 69, false });
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control24() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("<br />\r\n                            <br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5787, 72, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Remove All button with ID "RemoveAll".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlRemoveAll() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.RemoveAll = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RemoveAll";
            __ctrl.Text = "Remove All";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5859, 76, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the button cell and opens a two-column cell captioned "Order of Execution" that
        /// holds Radgrid2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control25() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("</td>\r\n                        <td align=\"center\" colspan=\"2\" valign=\"top\">\r\n                     " +
                    "       Order of Execution<br />\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 5935, 159, true });
            return __ctrl;
        }

        /// <summary>
        /// Builds the second grid with the same size, skin, sorting, AJAX and grid-line settings as
        /// the first. It has no MasterTableView or ClientSettings step, so scrolling and the hidden
        /// columns are not configured.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.RadGrid __BuildControlRadgrid2() {
            Telerik.WebControls.RadGrid __ctrl;
            __ctrl = new Telerik.WebControls.RadGrid();
            this.Radgrid2 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Radgrid2";
            __ctrl.AllowSorting = true;
            __ctrl.EnableAJAX = true;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.Height = new System.Web.UI.WebControls.Unit(380D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Skin = "Outlook2007";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(250D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.ItemDataBound += new Telerik.WebControls.GridItemEventHandler(this.gridAvailableWatchItems_ItemDataBound);
            // Points at the same handler as the first grid. The handler binds to whichever grid
            // raised the event, so both grids show the same three rows.
            __ctrl.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(this.gridAvailableWatchItems_NeedDataSource);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 6094, 374, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the grid row and opens a second row of three cells. The first two are left empty,
        /// and the third receives MoveUp.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control26() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                 " +
                    "   <tr>\r\n                        <td align=\"center\">\r\n                           " +
                    " </td>\r\n                        <td align=\"center\" valign=\"top\">\r\n       " +
                    "                 </td>\r\n                        <td align=\"center\">\r\n   " +
                    "                         ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 6468, 328, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the Move Up button with ID "MoveUp".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlMoveUp() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.MoveUp = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "MoveUp";
            __ctrl.Text = "Move Up";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 6796, 70, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the Move Up cell and opens the cell that receives MoveDown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control27() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("</td>\r\n                        <td align=\"center\">\r\n                            ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 6866, 80, true });
            return __ctrl;
        }

        /// <summary>
        /// Builds the Move Down button with ID "MoveDown".
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlMoveDown() {
            System.Web.UI.WebControls.Button __ctrl;
            __ctrl = new System.Web.UI.WebControls.Button();
            this.MoveDown = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "MoveDown";
            __ctrl.Text = "Move Down";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 6946, 74, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the last cell, rows and both nested tables opened by __BuildControl__control13.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control28() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("</td>\r\n                    </tr>\r\n                </table>\r\n            " +
                    "            </td>\r\n                    </tr>\r\n                </table>\r\n   " +
                    "             ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 7020, 160, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds PageView1 by appending literals and controls alternately, and the order of the
        /// AddParsedSubObject calls is the render order. For example, __BuildControl__control13
        /// opens the cell, the grid follows, and __BuildControl__control21 closes it, so reordering
        /// any pair produces broken HTML nesting.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.PageView __BuildControlPageView1() {
            Telerik.WebControls.PageView __ctrl;
            System.Web.UI.LiteralControl __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            Telerik.WebControls.RadGrid __ctrl2;
            System.Web.UI.LiteralControl __ctrl3;
            System.Web.UI.WebControls.Button __ctrl4;
            System.Web.UI.LiteralControl __ctrl5;
            System.Web.UI.WebControls.Button __ctrl6;
            System.Web.UI.LiteralControl __ctrl7;
            System.Web.UI.WebControls.Button __ctrl8;
            System.Web.UI.LiteralControl __ctrl9;
            System.Web.UI.WebControls.Button __ctrl10;
            System.Web.UI.LiteralControl __ctrl11;
            Telerik.WebControls.RadGrid __ctrl12;
            System.Web.UI.LiteralControl __ctrl13;
            System.Web.UI.WebControls.Button __ctrl14;
            System.Web.UI.LiteralControl __ctrl15;
            System.Web.UI.WebControls.Button __ctrl16;
            System.Web.UI.LiteralControl __ctrl17;
            __ctrl = new Telerik.WebControls.PageView();
            this.PageView1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "PageView1";
            __ctrl1 = this.__BuildControl__control13();
            // One parser reference is taken here and reused for every child append below.
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlgridAvailableWatchItems();
            __parser.AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControl__control21();
            __parser.AddParsedSubObject(__ctrl3);
            __ctrl4 = this.__BuildControlAdd();
            __parser.AddParsedSubObject(__ctrl4);
            __ctrl5 = this.__BuildControl__control22();
            __parser.AddParsedSubObject(__ctrl5);
            __ctrl6 = this.__BuildControlAddAll();
            __parser.AddParsedSubObject(__ctrl6);
            __ctrl7 = this.__BuildControl__control23();
            __parser.AddParsedSubObject(__ctrl7);
            __ctrl8 = this.__BuildControlRemove();
            __parser.AddParsedSubObject(__ctrl8);
            __ctrl9 = this.__BuildControl__control24();
            __parser.AddParsedSubObject(__ctrl9);
            __ctrl10 = this.__BuildControlRemoveAll();
            __parser.AddParsedSubObject(__ctrl10);
            __ctrl11 = this.__BuildControl__control25();
            __parser.AddParsedSubObject(__ctrl11);
            __ctrl12 = this.__BuildControlRadgrid2();
            __parser.AddParsedSubObject(__ctrl12);
            __ctrl13 = this.__BuildControl__control26();
            __parser.AddParsedSubObject(__ctrl13);
            __ctrl14 = this.__BuildControlMoveUp();
            __parser.AddParsedSubObject(__ctrl14);
            __ctrl15 = this.__BuildControl__control27();
            __parser.AddParsedSubObject(__ctrl15);
            __ctrl16 = this.__BuildControlMoveDown();
            __parser.AddParsedSubObject(__ctrl16);
            __ctrl17 = this.__BuildControl__control28();
            __parser.AddParsedSubObject(__ctrl17);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3788, 3407, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Whitespace placed after PageView1 inside the multi-page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control29() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n        ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 7195, 10, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the 856 by 679px multi-page with SelectedIndex 0, then adds PageView1 between two
        /// whitespace literals.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.RadMultiPage __BuildControlRadMultiPage1() {
            Telerik.WebControls.RadMultiPage __ctrl;
            System.Web.UI.LiteralControl __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            Telerik.WebControls.PageView __ctrl2;
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl = new Telerik.WebControls.RadMultiPage();
            this.RadMultiPage1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadMultiPage1";
            __ctrl.Height = new System.Web.UI.WebControls.Unit(679D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Width = new System.Web.UI.WebControls.Unit(856D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.SelectedIndex = 0;
            __ctrl1 = this.__BuildControl__control12();
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlPageView1();
            __parser.AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControl__control29();
            __parser.AddParsedSubObject(__ctrl3);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3675, 3549, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes the cell, row and table opened by __BuildControl__control11, adds a non-breaking
        /// space, then closes the div opened by __BuildControl__control8.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control30() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        " +
                    "&nbsp;\r\n    \r\n    </div>\r\n    ");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 7224, 100, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the server form that holds the tab strip and multi-page, in the order: div open,
        /// tab strip, table open, multi-page, closing markup. Unlike most builders, it makes no
        /// ApplyStyleSheetSkin call.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            System.Web.UI.LiteralControl __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            Telerik.WebControls.RadTabStrip __ctrl2;
            System.Web.UI.LiteralControl __ctrl3;
            Telerik.WebControls.RadMultiPage __ctrl4;
            System.Web.UI.LiteralControl __ctrl5;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            __ctrl1 = this.__BuildControl__control8();
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlRadTabStrip2();
            __parser.AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControl__control11();
            __parser.AddParsedSubObject(__ctrl3);
            __ctrl4 = this.__BuildControlRadMultiPage1();
            __parser.AddParsedSubObject(__ctrl4);
            __ctrl5 = this.__BuildControl__control30();
            __parser.AddParsedSubObject(__ctrl5);
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 3279, 4052, false });
            return __ctrl;
        }
        
        /// <summary>
        /// Closes body and html; it is the last child appended to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl __BuildControl__control31() {
            System.Web.UI.LiteralControl __ctrl;
            __ctrl = new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            this.__PageInspector_SetTraceData(new object[] { __ctrl, null, 7331, 20, true });
            return __ctrl;
        }
        
        /// <summary>
        /// Receives the page itself, passed in by FrameworkInitialize. It calls InitializeCulture
        /// first, then appends the six top-level children in document order: DOCTYPE, html open,
        /// head, body open, form and closing tags.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification="Generated code")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.test_testpageview_aspx __ctrl) {
            this.InitializeCulture();
            System.Web.UI.LiteralControl __ctrl1;
            System.Web.UI.IParserAccessor __parser;
            System.Web.UI.LiteralControl __ctrl2;
            System.Web.UI.HtmlControls.HtmlHead __ctrl3;
            System.Web.UI.LiteralControl __ctrl4;
            System.Web.UI.HtmlControls.HtmlForm __ctrl5;
            System.Web.UI.LiteralControl __ctrl6;
            __ctrl1 = this.__BuildControl__control2();
            __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl3);
            __ctrl4 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(__ctrl4);
            __ctrl5 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl5);
            __ctrl6 = this.__BuildControl__control31();
            __parser.AddParsedSubObject(__ctrl6);
        }
        
        /// <summary>
        /// Runs the base initialization, builds the whole control tree, then registers the cached
        /// file dependencies. The last step relies on the constructor having already filled
        /// __fileDependencies.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.test_testpageview_aspx.__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 904614438;
        }
        
        /// <summary>
        /// Adds nothing of its own and passes the request straight to Page.ProcessRequest.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Resolved once when the type's static fields are initialized. It stays null when the
        /// tracing helper cannot be loaded, and every __PageInspector_SetTraceData call then does
        /// nothing.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = global::ASP.test_testpageview_aspx.__PageInspector_LoadHelper("SetTraceData");
    }
}
