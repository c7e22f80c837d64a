/*
 * Builds and serves the performance counter settings page: a form placed in the master page's
 * ContentPlaceHolder2 that collects a computer name, a counter name, a comparison operator with a
 * threshold, and an optional display scale, with OK and Cancel buttons. The constructor fills a
 * shared dependency list the first time it runs, and FrameworkInitialize later builds the control
 * tree and registers that list. __BuildControlTree hands __BuildControlContent2 to a template
 * builder, and that method calls one builder per control in markup order. Each builder creates a
 * control, stores it in the matching base-page field where one exists, sets its properties and
 * reports it to an optional trace helper. The static state is the initialized flag, the wrapped
 * dependencies and a MethodInfo resolved by reflection when the type initializes, which may be
 * null.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// watch_configuration_settingsperformancecounters_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class watch_configuration_settingsperformancecounters_aspx : global::Watch_Configuration_SettingsPerformanceCounters, System.Web.IHttpHandler {
        
        /// <summary>
        /// The first constructor call sets this flag, so the dependency array is built and wrapped
        /// only once per type. Every later instance skips that block and reuses __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the result of GetWrappedFileDependencies from the first constructor call.
        /// FrameworkInitialize passes it to AddWrappedFileDependencies for every instance. Because
        /// a constructor always runs before FrameworkInitialize on the same object, the value is
        /// already set when it is read there.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on every instance, builds the shared dependency list
        /// on the first instance only, and raises the request time limit for this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public watch_configuration_settingsperformancecounters_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Watch_Configuration/SettingsPerformanceCounters.aspx";
            if ((global::ASP.watch_configuration_settingsperformancecounters_aspx.@__initialized == false)) {
                // The four entries are this page's markup and code-behind and the master page's
                // markup and code-behind, all given as app-relative paths beginning with "~/".
                dependencies = new string[4];
                dependencies[0] = "~/Watch_Configuration/SettingsPerformanceCounters.aspx";
                dependencies[1] = "~/WebWatchBot.master";
                dependencies[2] = "~/WebWatchBot.master.cs";
                dependencies[3] = "~/Watch_Configuration/SettingsPerformanceCounters.aspx.cs";
                // The array is wrapped once and kept in a static field, so all instances share one
                // wrapped object instead of wrapping the paths on each request.
                global::ASP.watch_configuration_settingsperformancecounters_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set after the static field is assigned, so an instance that skips
                // the block finds the list already in place.
                global::ASP.watch_configuration_settingsperformancecounters_aspx.@__initialized = true;
            }
            // ScriptTimeout is counted in seconds. 30000000 / 86400 ≈ 347.2, so a request to this
            // page may run for roughly 347 days before it is cut off.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Returns the first raw HTML fragment: the page heading, the outer 503-pixel table and the
        /// Computer Name section, ending inside the cell that perfComputer fills. Fragments like
        /// this open tags that later fragments close, so they form valid markup only in the
        /// sequence __BuildControlContent2 adds them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n    <h2>\r\n        Performance Counters Settings</h2>\r\n        <table class=\"wireF" +
                    "rame\" width=\"503\" align=\"center\">\r\n            <tr>\r\n                <td style=\"" +
                    "height: 45px\" align=\"left\">\r\n                    <table class=\"wireFrame\" widt" +
                    "h=\"97%\">\r\n                        <tr>\r\n                            <td>\r\n      " +
                    "                          <h4>\r\n                                    Computer" +
                    " Name</h4>\r\n                            </td>\r\n                        </tr>\r\n " +
                    "                       <tr>\r\n                                <td align=left>" +
                    "\r\n                                    ");
            // Ties the literal to this page as its owning template control, the same link every
            // server control below receives.
            @__ctrl.TemplateControl = this;
            // Every trace call in this class uses the same layout. Slot 0 is the control and slot
            // 1 stays null. Slots 2 and 3 carry fixed integers. Slot 4 is true for each plain HTML
            // literal and false for each server control.
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 573;
            @__parameters[3] = 590;
            @__parameters[4] = true;
            // Reports the fragment to the reflection-loaded helper. This call does nothing when
            // that helper was not found.
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Looks up a public method by name on the PageInspector TraceHelpers type, using its
        /// assembly-qualified name. Type.GetType is called with throwOnError false, so a missing or
        /// unloadable assembly yields a null type and this method returns null instead of throwing.
        /// It is called only once, from the static initializer at the end of the class.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string @helperName) {
            System.Type @helperType;
            @helperType = System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudi" +
                    "o.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03" +
                    "f5f7f11d50a3a", false, false);
            // Only when the type resolved is GetMethod asked for the named method. Otherwise the
            // caller receives null.
            if ((@helperType != null)) {
                return @helperType.GetMethod(@helperName);
            }
            return null;
        }
        /// <summary>
        /// Invokes the cached helper as a static method, which is why the target is null, passing
        /// the builder's five-slot array. When the helper could not be loaded the cached MethodInfo
        /// is null and the call is skipped, so the control tree is built the same way with or
        /// without the tracing assembly present.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((global::ASP.watch_configuration_settingsperformancecounters_aspx.@__PageInspector_SetTraceDataMethod != null)) {
                global::ASP.watch_configuration_settingsperformancecounters_aspx.@__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        /// <summary>
        /// Creates the computer name text box and stores it in the perfComputer field inherited
        /// from the base page. Code-behind reads the entered machine name through that field on
        /// postback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlperfComputer() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.@perfComputer = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The stylesheet skin is applied before ID and Width are assigned, so the explicit
            // values set next take precedence over anything the theme's skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            // RequiredFieldValidator1 refers to this exact ID through ControlToValidate. Renaming
            // the box without updating the validator would break the required-field check.
            @__ctrl.ID = "perfComputer";
            // Fixed width of 470 pixels, the same as perfCounterName, so the two input boxes line
            // up in their sections.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(470D, System.Web.UI.WebControls.UnitType.Pixel);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 1163;
            @__parameters[3] = 74;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// A line break and indentation placed between the computer name box and its validator,
        /// which pushes the validator's message onto its own line.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control3() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("<br />\r\n                                    ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 1237;
            @__parameters[3] = 44;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Holds the message nested inside RequiredFieldValidator1. It is never added to the page
        /// directly and is only handed to that validator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control4() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("Computer name is required");
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 1506;
            @__parameters[3] = 25;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the check on perfComputer and stores it in the RequiredFieldValidator1 field.
        /// ErrorMessage holds the literal word "RequiredFieldValidator", while the readable message
        /// shown next to the box comes from the nested literal added below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.@RequiredFieldValidator1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "perfComputer";
            // Dynamic display reserves no space for the message while the box holds text, so the
            // layout shifts only when the check fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = "RequiredFieldValidator";
            // When the check fails, input focus moves to the empty computer name box.
            @__ctrl.SetFocusOnError = true;
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // A validator derives from Label, which takes a single parsed LiteralControl as its
            // Text. "Computer name is required" therefore becomes the text shown where the
            // validator sits.
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 1281;
            @__parameters[3] = 279;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the Computer Name table and opens the Performance Counter table, ending inside
        /// the cell that perfCounterName fills.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control5() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n                         </tr>\r\n                    </table><table class=\"wi" +
                    "reFrame\" width=\"97%\">\r\n                        <tr>\r\n                            <t" +
                    "d>\r\n                                <h4>\r\n                                    Perform" +
                    "ance Counter</h4>\r\n                            </td>\r\n                        </" +
                    "tr>\r\n                        <tr>\r\n                            <td align=left>" +
                    "\r\n                                ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 1560;
            @__parameters[3] = 443;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the counter name text box, also 470 pixels wide, and stores it in the inherited
        /// perfCounterName field so code-behind can read the value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlperfCounterName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.@perfCounterName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // RequiredFieldValidator2 points at this ID, so the two must change together.
            @__ctrl.ID = "perfCounterName";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(470D, System.Web.UI.WebControls.UnitType.Pixel);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2003;
            @__parameters[3] = 77;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Line break between the counter name box and its validator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control6() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("<br />\r\n                                ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2080;
            @__parameters[3] = 40;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Message nested in RequiredFieldValidator2. Like the one for the computer name, it is
        /// passed only to the validator.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control7() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("Performance counter is required");
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2344;
            @__parameters[3] = 31;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Applies the same rules as RequiredFieldValidator1 to perfCounterName: dynamic display,
        /// focus on failure, and the nested "Performance counter is required" text shown in place.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.@RequiredFieldValidator2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "perfCounterName";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = "RequiredFieldValidator";
            @__ctrl.SetFocusOnError = true;
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2120;
            @__parameters[3] = 284;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the counter section and opens the verification table. Its heading spans two
        /// columns, and the fragment ends inside the first cell, which holds the operator list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control8() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n                        </tr>\r\n                    </table>\r\n    </td>\r\n   " +
                    " </tr>\r\n    <tr>\r\n    <td align=left>\r\n                    <table class=\"wire" +
                    "Frame\" width=\"97%\">\r\n                        <tr>\r\n                            <" +
                    "td colspan=\"2\">\r\n                                <h4>\r\n                          " +
                    "          Verification - Disk usage must be...</h4>\r\n                            " +
                    "</td>\r\n                        </tr>\r\n                        <tr>\r\n             " +
                    "               <td align=\"left\">\r\n                                ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2404;
            @__parameters[3] = 548;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Only Text is set on this item. A ListItem with no Value falls back to its Text, so
        /// selecting it posts back the string "less than".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "less than";
            return @__ctrl;
        }

        /// <summary>
        /// Also sets Text only, so the value read back is "equal to".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "equal to";
            return @__ctrl;
        }

        /// <summary>
        /// The only operator item with Selected set, which makes "greater than" the initial choice.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "greater than";
            return @__ctrl;
        }

        /// <summary>
        /// Fills the operator list in display order: less than, equal to, greater than. The
        /// collection passed in is the DropDownList's own Items, so the items land directly in the
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Creates the comparison operator list and stores it in the inherited perfCheckOperand
        /// field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlperfCheckOperand() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.@perfCheckOperand = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "perfCheckOperand";
            // Items are added after the ID and skin are set. Their order here is the order the
            // user sees.
            this.@__BuildControl__control9(@__ctrl.Items);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 2952;
            @__parameters[3] = 354;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the operator cell and opens the neighbouring cell that holds the threshold box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control13() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n                            <td align=\"left\">\r\n                                ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 3306;
            @__parameters[3] = 86;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the threshold text box and stores it in the inherited perfCheckValue field. No
        /// width is set, so the skin or browser default applies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlperfCheckValue() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.@perfCheckValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "perfCheckValue";
            // Starts as "0", so the threshold is not blank when the form first shows.
            @__ctrl.Text = "0";
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 3392;
            @__parameters[3] = 63;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the verification section and opens the Optional section, which contains a
        /// one-line description of scaling and ends inside the cell that perfScale fills.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n                         </tr>\r\n                    </table>\r\n    </td>\r\n   " +
                    " </tr>\r\n            <tr>\r\n                <td align=\"left\">\r\n                 " +
                    "   <table class=\"wireFrame\" width=\"97%\">\r\n                        <tr>\r\n          " +
                    "                  <td colspan=\"1\">\r\n                                <h4>\r\n    " +
                    "                                Optional</h4>\r\n                            </td>" +
                    "\r\n                        </tr>\r\n                        <tr>\r\n                    " +
                    "        <td colspan=\"1\">\r\n                                Scale - Select scale to" +
                    " adjust measured value for display</td>\r\n                        </tr>\r\n         " +
                    "               <tr>\r\n                            <td align=\"left\">\r\n              " +
                    "                  ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 3455;
            @__parameters[3] = 746;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// The first of fourteen scale options. For this item and most others, Value and Text are
        /// the same decimal string, so the value read back matches what is shown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control16() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.0000001";
            @__ctrl.Text = "0.0000001";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control17() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.000001";
            @__ctrl.Text = "0.000001";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.00001";
            @__ctrl.Text = "0.00001";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.0001";
            @__ctrl.Text = "0.0001";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control20() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.001";
            @__ctrl.Text = "0.001";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.01";
            @__ctrl.Text = "0.01";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0.1";
            @__ctrl.Text = "0.1";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1.0";
            @__ctrl.Text = "1.0";
            return @__ctrl;
        }

        /// <summary>
        /// Here Text is "10.0" but Value is "10". Code reading SelectedValue gets "10" while the
        /// user sees "10.0". The same split holds for the 100, 1000 and 10000 items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control24() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "10";
            @__ctrl.Text = "10.0";
            return @__ctrl;
        }

        /// <summary>
        /// Shown as "100.0" but read back as "100".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control25() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "100";
            @__ctrl.Text = "100.0";
            return @__ctrl;
        }

        /// <summary>
        /// Shown as "1000.0" but read back as "1000".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control26() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1000";
            @__ctrl.Text = "1000.0";
            return @__ctrl;
        }

        /// <summary>
        /// Shown as "10000.0" but read back as "10000".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control27() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "10000";
            @__ctrl.Text = "10000.0";
            return @__ctrl;
        }

        /// <summary>
        /// Value and Text are both "100000.0", keeping the trailing ".0" that the four items before
        /// it drop from their values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control28() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "100000.0";
            @__ctrl.Text = "100000.0";
            return @__ctrl;
        }

        /// <summary>
        /// The largest option. Its Value and Text are both "1000000.0".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control29() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1000000.0";
            @__ctrl.Text = "1000000.0";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the scale options from 0.0000001 up to 1000000.0, each ten times the one before:
        /// 10^-7 through 10^6 gives fourteen items. None is marked Selected, and a DropDownList
        /// with no selection reports index 0, so the initial scale is 0.0000001.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.WebControls.ListItem @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.WebControls.ListItem @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl9);
            System.Web.UI.WebControls.ListItem @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl10);
            System.Web.UI.WebControls.ListItem @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl11);
            System.Web.UI.WebControls.ListItem @__ctrl12;
            @__ctrl12 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl12);
            System.Web.UI.WebControls.ListItem @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl13);
            System.Web.UI.WebControls.ListItem @__ctrl14;
            @__ctrl14 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl14);
        }

        /// <summary>
        /// Creates the scale list, 103 pixels wide, stores it in the inherited perfScale field and
        /// then fills it through __BuildControl__control15.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlperfScale() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.@perfScale = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "perfScale";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(103D, System.Web.UI.WebControls.UnitType.Pixel);
            this.@__BuildControl__control15(@__ctrl.Items);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 4201;
            @__parameters[3] = 1339;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the Optional section and opens the right-aligned cell that holds the two buttons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control30() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n                        </tr>\r\n                    </table>\r\n                " +
                    "</td>\r\n            </tr>\r\n    <tr>\r\n        <td style=\"height: 15px\" align=\"ri" +
                    "ght\">\r\n            ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5540;
            @__parameters[3] = 181;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the OK button and wires its Click to btnOK_Click on the base page.
        /// CausesValidation keeps its default of true, so clicking OK runs both required-field
        /// validators.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.@btnOK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.Text = "OK";
            // The handler is attached here, during tree building, so it is in place before
            // postback events are raised.
            @__ctrl.Click += new System.EventHandler(this.@btnOK_Click);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5721;
            @__parameters[3] = 72;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// A non-breaking space that keeps the OK and Cancel buttons apart.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control31() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("&nbsp;");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5793;
            @__parameters[3] = 6;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the Cancel button and wires its Click to btnCancel_Click on the base page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.@btnCancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnCancel";
            @__ctrl.Text = "Cancel";
            // With validation off, Cancel posts back and reaches its handler even while the
            // computer or counter name is empty.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.@btnCancel_Click);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5799;
            @__parameters[3] = 126;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Closes the button row and the outer table, then adds a paragraph holding a non-breaking
        /// space as vertical spacing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control32() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("</td>\r\n     </tr>\r\n    </table>\r\n    <p>\r\n        &nbsp;</p>\r\n    ");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5925;
            @__parameters[3] = 66;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// The control to refresh for the first AJAX setting, named only by the ID string "total".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxUpdatedControl @__BuildControl__control36() {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxUpdatedControl();
            @__ctrl.ControlID = "total";
            return @__ctrl;
        }

        /// <summary>
        /// Puts the single "total" target into the first setting's UpdatedControls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(Telerik.WebControls.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// An AJAX setting whose initiating control is "totalUOM" and whose update list holds
        /// "total". Both are plain ID strings that the manager resolves against the page at run
        /// time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxSetting @__BuildControl__control34() {
            Telerik.WebControls.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxSetting();
            @__ctrl.AjaxControlID = "totalUOM";
            this.@__BuildControl__control35(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// The control to refresh for the second setting, identified as "free".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxUpdatedControl @__BuildControl__control39() {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxUpdatedControl();
            @__ctrl.ControlID = "free";
            return @__ctrl;
        }

        /// <summary>
        /// Puts the single "free" target into the second setting's update list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control38(Telerik.WebControls.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Pairs the initiator "freeUOM" with the updated control "free", following the same
        /// pattern as the "total" pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxSetting @__BuildControl__control37() {
            Telerik.WebControls.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxSetting();
            @__ctrl.AjaxControlID = "freeUOM";
            this.@__BuildControl__control38(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// The control to refresh for the third setting, identified as "available".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxUpdatedControl @__BuildControl__control42() {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxUpdatedControl();
            @__ctrl.ControlID = "available";
            return @__ctrl;
        }

        /// <summary>
        /// Puts the single "available" target into the third setting's update list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control41(Telerik.WebControls.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control42();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Pairs the initiator "availableUOM" with the updated control "available".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.AjaxSetting @__BuildControl__control40() {
            Telerik.WebControls.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxSetting();
            @__ctrl.AjaxControlID = "availableUOM";
            this.@__BuildControl__control41(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the three settings in order: totalUOM to total, freeUOM to free, availableUOM to
        /// available. Each initiator updates exactly one control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control33(Telerik.WebControls.AjaxSettingsCollection @__ctrl) {
            Telerik.WebControls.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl1);
            Telerik.WebControls.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl2);
            Telerik.WebControls.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Creates the RadAjaxManager, stores it in the inherited RadAjaxManager1 field and fills
        /// its AjaxSettings with the three pairs above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.WebControls.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.WebControls.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.WebControls.RadAjaxManager();
            this.@RadAjaxManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            this.@__BuildControl__control33(@__ctrl.AjaxSettings);
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 5991;
            @__parameters[3] = 742;
            @__parameters[4] = false;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// A trailing line break placed after the AJAX manager, the last child in the placeholder
        /// content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.LiteralControl @__BuildControl__control43() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("\r\n");
            @__ctrl.TemplateControl = this;
            global::System.Object[] @__parameters = new global::System.Object[5];
            @__parameters[0] = @__ctrl;
            @__parameters[2] = 6733;
            @__parameters[3] = 2;
            @__parameters[4] = true;
            this.@__PageInspector_SetTraceData(@__parameters);
            return @__ctrl;
        }

        /// <summary>
        /// Assembles the placeholder content by adding the 21 built children one after another to
        /// the container the template receives. The add order is the render order. Because the HTML
        /// literals open and close table tags around the server controls, reordering or dropping
        /// one produces broken markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            // The same IParserAccessor is reused for every later child, so all of them become
            // children of this one container.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlperfComputer();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlperfCounterName();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.DropDownList @__ctrl10;
            @__ctrl10 = this.@__BuildControlperfCheckOperand();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.TextBox @__ctrl12;
            @__ctrl12 = this.@__BuildControlperfCheckValue();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.WebControls.DropDownList @__ctrl14;
            @__ctrl14 = this.@__BuildControlperfScale();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.LiteralControl @__ctrl15;
            @__ctrl15 = this.@__BuildControl__control30();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.Button @__ctrl16;
            @__ctrl16 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.LiteralControl @__ctrl17;
            @__ctrl17 = this.@__BuildControl__control31();
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.WebControls.Button @__ctrl18;
            @__ctrl18 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.LiteralControl @__ctrl19;
            @__ctrl19 = this.@__BuildControl__control32();
            @__parser.AddParsedSubObject(@__ctrl19);
            // The AJAX manager is added after the closing markup, outside the form's tables.
            Telerik.WebControls.RadAjaxManager @__ctrl20;
            @__ctrl20 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.LiteralControl @__ctrl21;
            @__ctrl21 = this.@__BuildControl__control43();
            @__parser.AddParsedSubObject(@__ctrl21);
        }

        /// <summary>
        /// Sets the master page and title, runs InitializeCulture, then registers the content
        /// builder for ContentPlaceHolder2. That builder is wrapped in a CompiledTemplateBuilder,
        /// so the form's controls are created when the master instantiates the placeholder, not at
        /// this point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(watch_configuration_settingsperformancecounters_aspx @__ctrl) {
            // Set during initialization, because a page's MasterPageFile may only change up to
            // PreInit.
            @__ctrl.MasterPageFile = "~/WebWatchBot.master";
            @__ctrl.Title = "WebWatchBot Online - Performance Counters";
            // Culture is initialized before the content template is registered and before any of
            // its controls exist.
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This whitespace literal is added directly under the page, outside the content
            // template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Runs base initialization, then builds the tree, then registers the shared dependency
        /// list. That list is already filled because the constructor has finished by the time this
        /// override runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.watch_configuration_settingsperformancecounters_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed constant instead of computing a hash at run time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1038623183;
        }
        
        /// <summary>
        /// The IHttpHandler entry point. It only forwards to the base Page, whose request
        /// processing runs the page lifecycle, including FrameworkInitialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }

        /// <summary>
        /// Resolved once when the type initializes, before any constructor or builder runs, so
        /// every __PageInspector_SetTraceData call sees either the found MethodInfo or null.
        /// </summary>
        private static System.Reflection.MethodInfo @__PageInspector_SetTraceDataMethod = watch_configuration_settingsperformancecounters_aspx.@__PageInspector_LoadHelper("SetTraceData");
    }
}
#pragma warning restore 1591
