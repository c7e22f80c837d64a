/*
 * Builds a test page that pairs a two-tab strip with a multi-page area, where the first page view
 * holds a fruit drop-down list, and places it in a master page's content placeholder. TestTabStrip
 * declares the control fields and typed accessors, and test_testtabstrip_aspx derives from it to
 * build the control tree. In FrameworkInitialize it sets the master page and registers a builder
 * for "ContentPlaceHolder2", and that builder creates each control and assigns it to its field.
 * Each built control is also passed to a trace helper found by reflection, and those calls do
 * nothing when the helper type cannot be loaded. The file dependency list is built once per type
 * and added to every instance.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.DynamicData;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using Telerik.RadTabStripUtils;

/// <summary>
/// Code-behind base for the page. IRequiresSessionState makes ASP.NET give requests for this page
/// read-write session access.
/// </summary>
public class TestTabStrip : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Tab strip whose tabs switch the page views of RadMultiPage1. The field is null until the
    /// content builder in the derived class assigns it.
    /// </summary>
    protected global::Telerik.WebControls.RadTabStrip RadTabStrip1;
    
    /// <summary>
    /// Drop-down list shown inside PageView1. Its three items and its SelectedIndexChanged handler
    /// are attached when the derived class builds it.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    
    protected global::Telerik.WebControls.PageView PageView1;
    
    protected global::Telerik.WebControls.PageView PageView2;
    
    protected global::Telerik.WebControls.RadMultiPage RadMultiPage1;

    /// <summary>
    /// Casts the request's profile to DefaultProfile. The cast throws InvalidCastException if the
    /// configured profile object is of another type.
    /// </summary>
    protected DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Casts the running application object to the global_asax class, so members it defines can be
    /// reached without a cast at each use.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Hides Page.Master with `new` so callers get the master page's own type. The cast throws
    /// InvalidCastException if the page is ever given a different master.
    /// </summary>
    public new global::ASP.webwatchbot_master Master {
        get {
            return ((global::ASP.webwatchbot_master)(base.Master));
        }
    }
    
    protected void Page_Load(object sender, EventArgs e) {
    
    }
    
    /// <summary>
    /// Attached to DropDownList1.SelectedIndexChanged when the list is built, so it runs on a
    /// postback after the selected item has changed.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e) {

    }
}
namespace __ASP {
    using System;
    using System.Reflection;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Holds a static method that creates the page class. The private constructor keeps the holder
    /// itself from being instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_testtabstrip_aspx_fcfebddb {
        private FastObjectFactory_app_web_testtabstrip_aspx_fcfebddb() {
        }
        /// <summary>
        /// Returns a new page instance each time it is called. No state is shared between the
        /// instances it creates.
        /// </summary>
        private static object Create_ASP_test_testtabstrip_aspx() {
            return new global::ASP.test_testtabstrip_aspx();
        }
    }
}
namespace ASP {
    using System;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.RadTabStripUtils;
    using Telerik.WebControls;
    
    
    /// <summary>
    /// Runnable page class that ASP.NET serves for the TestTabStrip.aspx path. It inherits
    /// TestTabStrip and builds its control tree in FrameworkInitialize.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class test_testtabstrip_aspx : global::TestTabStrip, IHttpHandler {
        /// <summary>
        /// Resolved once, when the type is first used. It stays null when the trace helper type or
        /// its method cannot be found, and every trace call then skips the invoke.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        /// <summary>
        /// Set after the first constructor call has filled __fileDependencies, so later instances
        /// reuse that list and do not rebuild it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list shared by all instances. FrameworkInitialize adds it to each
        /// page, so a change to any listed file can invalidate the page.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public test_testtabstrip_aspx() {
            string[] dependencies;
            // Set on every instance before the dependency check, because
            // GetWrappedFileDependencies and the rest of the page resolve "~" paths against the
            // page's own path.
            this.AppRelativeVirtualPath = "~/Test/TestTabStrip.aspx";
            if ((global::ASP.@test_testtabstrip_aspx.@__initialized == false)) {
                // Four dependencies are recorded: the markup, the master page and the two
                // code-behind files.
                dependencies = new string[4];
                dependencies[0] = "~/Test/TestTabStrip.aspx";
                dependencies[1] = "~/WebWatchBot.master";
                dependencies[2] = "~/WebWatchBot.master.cs";
                dependencies[3] = "~/Test/TestTabStrip.aspx.cs";
                global::ASP.@test_testtabstrip_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.@test_testtabstrip_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 lets a request run for about 347 days. The
            // setting is applied again by every new instance.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control2() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // The text is whitespace only. It keeps the markup's line break and indentation in the
            // rendered output ahead of the tab strip.
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                ");
            @__ctrl.TemplateControl = this;
            // The five-slot array is filled by position, and slot 1 is left null. The same pattern
            // is used by every builder in this class.
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 404;
            parameters[3] = 18;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a static method by name on the trace helper type. Type.GetType is called with
        /// throwOnError false, so a missing assembly yields null instead of an exception, and this
        /// method then returns null.
        /// </summary>
        private static MethodInfo __PageInspector_LoadHelper(string helperName) {
            Type type = Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((type != null)) {
                return type.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Invokes the resolved helper as a static method, which is why the target is null. It does
        /// nothing when the helper was not found.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((global::ASP.@test_testtabstrip_aspx.@__PageInspector_SetTraceDataMethod != null)) {
                global::ASP.@test_testtabstrip_aspx.@__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.Tab @__BuildControl__control4() {
            global::Telerik.WebControls.Tab @__ctrl;
            @__ctrl = new global::Telerik.WebControls.Tab();
            // The style sheet theme skin is applied before PageViewID and Text are set, so these
            // explicit values override anything the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            ((global::Telerik.WebControls.Tab)(@__ctrl)).PageViewID = "Pageview1";
            ((global::Telerik.WebControls.Tab)(@__ctrl)).Text = "General";
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 801;
            parameters[3] = 61;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.Tab @__BuildControl__control5() {
            global::Telerik.WebControls.Tab @__ctrl;
            @__ctrl = new global::Telerik.WebControls.Tab();
            @__ctrl.ApplyStyleSheetSkin(this);
            ((global::Telerik.WebControls.Tab)(@__ctrl)).PageViewID = "Pageview2";
            ((global::Telerik.WebControls.Tab)(@__ctrl)).Text = "Alarm";
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 888;
            parameters[3] = 59;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the tab collection in order, which fixes "General" at index 0 and "Alarm" at index
        /// 1. This ordering is what SelectedIndex = 0 on the tab strip refers to.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(global::Telerik.WebControls.TabCollection @__ctrl) {
            global::Telerik.WebControls.Tab __ctrl__control4 = this.@__BuildControl__control4();
            @__ctrl.Add(__ctrl__control4);
            global::Telerik.WebControls.Tab __ctrl__control5 = this.@__BuildControl__control5();
            @__ctrl.Add(__ctrl__control5);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.RadTabStrip @__BuildControlRadTabStrip1() {
            global::Telerik.WebControls.RadTabStrip @__ctrl;
            @__ctrl = new global::Telerik.WebControls.RadTabStrip();
            // The field is assigned before any properties are set, so the code-behind's
            // RadTabStrip1 refers to this same instance.
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadTabStrip1";
            ((global::Telerik.WebControls.RadTabStrip)(@__ctrl)).Align = Telerik.WebControls.TabStripAlign.Justify;
            ((global::Telerik.RadTabStripUtils.RadSkinnableControl)(@__ctrl)).Skin = "Outlook";
            ((global::Telerik.WebControls.RadTabStrip)(@__ctrl)).MultiPageID = "RadMultiPage1";
            ((global::Telerik.WebControls.RadTabStrip)(@__ctrl)).SelectedIndex = 0;
            ((global::Telerik.WebControls.RadTabStrip)(@__ctrl)).Width = new System.Web.UI.WebControls.Unit(501, System.Web.UI.WebControls.UnitType.Pixel);
            ((global::Telerik.WebControls.RadTabStrip)(@__ctrl)).ReorderTabRows = false;
            // Tabs are added only after the strip's own properties are set. Passing Tabs fills the
            // strip's existing collection rather than replacing it.
            this.@__BuildControl__control3(@__ctrl.Tabs);
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 422;
            parameters[3] = 592;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control6() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                ");
            @__ctrl.TemplateControl = this;
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1014;
            parameters[3] = 18;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control7() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                    ");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1105;
            parameters[3] = 22;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control8() {
            global::System.Web.UI.LiteralControl @__ctrl;
            // This literal, the drop-down list and the "eView" literal are added to PageView1 in
            // that order. As a result, the list renders between "Pag" and "eView" in the output.
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                        Pag");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1186;
            parameters[3] = 29;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Only Text is set, so ListItem.Value falls back to the same text. Reading the list's
        /// SelectedValue gives back "apples", "oranges" or "bananas".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "apples";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "oranges";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "bananas";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three fruit items to the list in order, so "apples" is at index 0 and is
        /// selected by default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            global::System.Web.UI.WebControls.ListItem __ctrl__control10 = this.@__BuildControl__control10();
            @__ctrl.Add(__ctrl__control10);
            global::System.Web.UI.WebControls.ListItem __ctrl__control11 = this.@__BuildControl__control11();
            @__ctrl.Add(__ctrl__control11);
            global::System.Web.UI.WebControls.ListItem __ctrl__control12 = this.@__BuildControl__control12();
            @__ctrl.Add(__ctrl__control12);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDropDownList1() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DropDownList1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownList1";
            // Items are added before the handler is attached. Filling the list here therefore does
            // not count as a selection change.
            this.@__BuildControl__control9(@__ctrl.Items);
            // Hooks the code-behind handler. The list does not set AutoPostBack, so the event is
            // raised on the next postback that some other control starts.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1215;
            parameters[3] = 354;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control13() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("eView");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1569;
            parameters[3] = 5;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first page view at full width. Its children are added through IParserAccessor
        /// in markup order: a text literal, the drop-down list and a second text literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.PageView @__BuildControlPageView1() {
            global::Telerik.WebControls.PageView @__ctrl;
            @__ctrl = new global::Telerik.WebControls.PageView();
            this.PageView1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PageView1";
            ((global::Telerik.WebControls.PageView)(@__ctrl)).Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            global::System.Web.UI.LiteralControl __ctrl__control8 = this.@__BuildControl__control8();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl__control8);
            global::System.Web.UI.WebControls.DropDownList __ctrl__control1 = this.@__BuildControlDropDownList1();
            @__parser.AddParsedSubObject(__ctrl__control1);
            global::System.Web.UI.LiteralControl __ctrl__control13 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(__ctrl__control13);
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1127;
            parameters[3] = 464;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control14() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                    ");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1591;
            parameters[3] = 22;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control15() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("PageView");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1672;
            parameters[3] = 8;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the second page view at full width. Its only content is the literal text
        /// "PageView".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.PageView @__BuildControlPageView2() {
            global::Telerik.WebControls.PageView @__ctrl;
            @__ctrl = new global::Telerik.WebControls.PageView();
            this.PageView2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PageView2";
            ((global::Telerik.WebControls.PageView)(@__ctrl)).Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            global::System.Web.UI.LiteralControl __ctrl__control15 = this.@__BuildControl__control15();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl__control15);
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1613;
            parameters[3] = 84;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control16() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n                    ");
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1697;
            parameters[3] = 22;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the multi-page and adds its children in markup order: whitespace, PageView1,
        /// whitespace, PageView2, whitespace. PageView1 therefore comes before PageView2 among the
        /// children, matching the tab order "General" then "Alarm".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Telerik.WebControls.RadMultiPage @__BuildControlRadMultiPage1() {
            global::Telerik.WebControls.RadMultiPage @__ctrl;
            @__ctrl = new global::Telerik.WebControls.RadMultiPage();
            // The field is assigned before any children are built, so the code-behind's
            // RadMultiPage1 points at this instance.
            this.RadMultiPage1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadMultiPage1";
            ((global::Telerik.WebControls.RadMultiPage)(@__ctrl)).SelectedIndex = 0;
            global::System.Web.UI.LiteralControl __ctrl__control7 = this.@__BuildControl__control7();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl__control7);
            global::Telerik.WebControls.PageView __ctrl__control1 = this.@__BuildControlPageView1();
            @__parser.AddParsedSubObject(__ctrl__control1);
            global::System.Web.UI.LiteralControl __ctrl__control14 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(__ctrl__control14);
            global::Telerik.WebControls.PageView __ctrl__control5 = this.@__BuildControlPageView2();
            @__parser.AddParsedSubObject(__ctrl__control5);
            global::System.Web.UI.LiteralControl __ctrl__control16 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(__ctrl__control16);
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1032;
            parameters[3] = 708;
            parameters[4] = false;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control17() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("\r\n");
            @__ctrl.TemplateControl = this;
            object[] parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1740;
            parameters[3] = 2;
            parameters[4] = true;
            __PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the master page instantiates ContentPlaceHolder2, receiving that placeholder's
        /// container. It adds the tab strip before the multi-page, so the tabs render above the
        /// views.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.LiteralControl __ctrl__control2 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl__control2);
            global::Telerik.WebControls.RadTabStrip __ctrl__control3 = this.@__BuildControlRadTabStrip1();
            @__parser.AddParsedSubObject(__ctrl__control3);
            global::System.Web.UI.LiteralControl __ctrl__control6 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(__ctrl__control6);
            global::Telerik.WebControls.RadMultiPage __ctrl__control10 = this.@__BuildControlRadMultiPage1();
            @__parser.AddParsedSubObject(__ctrl__control10);
            global::System.Web.UI.LiteralControl __ctrl__control17 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(__ctrl__control17);
        }
        
        /// <summary>
        /// Prepares the page itself; the placeholder content is not built here. Only the page's own
        /// whitespace literal is added now, and the rest is deferred to the registered template.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.test_testtabstrip_aspx @__ctrl) {
            // Must be set no later than PreInit, because ASP.NET throws InvalidOperationException
            // for a later change. Setting it during FrameworkInitialize meets that limit.
            @__ctrl.MasterPageFile = "~/WebWatchBot.master";
            @__ctrl.Title = "Untitled Page";
            this.InitializeCulture();
            // The key must match a ContentPlaceHolder ID in the master page. Otherwise ASP.NET
            // rejects the content when it applies the master.
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Runs as the page is set up, before the request's life cycle events. It builds the
        /// control tree and then records the file dependencies cached by the first constructor
        /// call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.@test_testtabstrip_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed value rather than computing one. ASP.NET mixes this value into view
        /// state checks, so changing it makes view state posted from pages rendered earlier fail
        /// validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -385683008;
        }
        
        /// <summary>
        /// Delegates to the base Page so the full life cycle runs. This is the entry point ASP.NET
        /// calls when the class is used as an IHttpHandler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
