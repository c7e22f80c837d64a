/*
 * Builds the chart options form as a server-side control tree, shows it inside the site master
 * page, and serves it as an HTTP handler. FrameworkInitialize calls __BuildControlTree, which sets
 * the master page and title and registers __BuildControlContent1 as the content for
 * ContentPlaceHolder2. That method calls one builder per control or markup fragment and appends
 * the results in page order. Each control builder creates its control, stores it in an inherited
 * field, applies the theme skin, sets the ID and properties, and attaches any inherited event
 * handler. Every builder except the list-item and Ajax-setting ones then reports its object to the
 * Page Inspector helper, which happens only if that helper could be loaded. Shared static state is
 * limited to a dependency list computed once and a reflected trace method, and all instances use
 * both.
 */
namespace ASP {
    using System;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Joins the inherited page logic with the control tree built below. Implementing IHttpHandler
    /// lets ASP.NET hand requests for ChartOptions.aspx straight to ProcessRequest. The fields and
    /// event handlers named in the builders are not declared in this class, so they come from the
    /// base type Watch_Configuration_ChartOptions.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class watch_configuration_chartoptions_aspx : Watch_Configuration_ChartOptions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Starts false and is set by the first constructor call, so the dependency list is built
        /// once per application domain rather than once per request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list shared by every instance. The constructor fills it
        /// once, and FrameworkInitialize registers it on each instance so the framework can track
        /// changes to the listed files.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public watch_configuration_chartoptions_aspx() {
            string[] dependencies;
            // Identifies which .aspx file this instance represents, using the application-relative
            // "~" form like the dependency paths below.
            this.AppRelativeVirtualPath = "~/Watch_Configuration/ChartOptions.aspx";
            if ((watch_configuration_chartoptions_aspx.@__initialized == false)) {
                // Holds four entries: the page markup, the master page, and the two code-behind
                // files. Adding another file to track means enlarging this array and adding its
                // path.
                dependencies = new string[4];
                dependencies[0] = "~/Watch_Configuration/ChartOptions.aspx";
                dependencies[1] = "~/WebWatchBot.master";
                dependencies[2] = "~/WebWatchBot.master.cs";
                dependencies[3] = "~/Watch_Configuration/ChartOptions.aspx.cs";
                // Converts the plain path strings into the wrapped form that
                // AddWrappedFileDependencies accepts later, in FrameworkInitialize.
                watch_configuration_chartoptions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after the list is stored, so an instance that later sees true skips
                // straight past a list that is already filled.
                watch_configuration_chartoptions_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 lets a request run for about 347
            // days (30000000 / 86400 ≈ 347.2) before it is cut off. It is assigned in every
            // constructor call, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Emits the first static markup: the Chart Options heading, the outer 503-pixel table, and
        /// the Date Range table with its header row. The markup ends inside the cell that will hold
        /// the Time Period radio button. Its open tags are closed only by later literals, so the
        /// order in __BuildControlContent1 must be kept.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control2() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
    <h2>
        Chart Options</h2>
        <table class=""wireFrame"" width=""503"" align=""center"">
            <tr>
                <td style=""height: 45px"" align=""left"">
                    <table class=""wireFrame"" width=""500"">
                        <tr>
                            <td colspan=""3"">
                                <h4>
                                    Date Range</h4>
                            </td>
                            <td>
                                &nbsp;</td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        <tr>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            // The array is passed as-is to the trace helper. Every literal builder passes true as
            // the last element and every control builder passes false, with two integers that
            // differ per builder.
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 538, 741, true});
            return @__ctrl;
        }

        /// <summary>
        /// Looks up the Page Inspector trace helper type by its assembly-qualified name. Passing
        /// false for throwOnError makes a missing assembly return null instead of throwing, so the
        /// page still runs where that tooling is absent. The second false makes the name match
        /// case-sensitive.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helperType = System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if (helperType != null) {
                    // GetMethod returns null when the type has no public method with this name,
                    // which leaves tracing off, just as a missing type does.
                    return helperType.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// Invokes the reflected helper as a static method, with a null target and the caller's
        /// array as arguments. When the lookup returned null, every trace call from the builders
        /// does nothing.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if (__PageInspector_SetTraceDataMethod != null) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Creates the Time Period radio button, the first of three sharing GroupName "DateRange",
        /// so the browser lets only one of them be checked. AutoPostBack submits the form as soon
        /// as the user picks it. On that postback the inherited DateRangeTimePeriod_CheckedChanged
        /// handler runs during server-side event processing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlDateRangeTimePeriod() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            // Stored in the inherited field before further setup, so base-class code can reach the
            // control through that field.
            this.DateRangeTimePeriod = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Theme skin values are applied first. The ID, Text and other properties set below are
            // assigned afterwards, so they win over any skin value for the same property. Moving
            // this call lower would let the skin overwrite them.
            @__ctrl.ApplyStyleSheetSkin(this);

            // The ID must stay unique within the content container. It is also the name under
            // which the posted value and view state for this control are matched on postback.
            @__ctrl.ID = "DateRangeTimePeriod";
            @__ctrl.Text = "Time Period";
            @__ctrl.GroupName = "DateRange";
            @__ctrl.AutoPostBack = true;

            // Subscribes the inherited handler. Without this line a change of this button would
            // still post back, but no server code would react to it.
            @__ctrl.CheckedChanged += new EventHandler(this.DateRangeTimePeriod_CheckedChanged);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1279, 258, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the cell holding the Time Period button and opens a two-column cell for the
        /// DatePeriod drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control3() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                </td>
                                <td align=left colspan=""2"">
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1537, 138, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Each list-item builder here sets only Text. Since Value is never assigned,
        /// ListItem.Value returns the Text, so a selected value posted back equals a display string
        /// such as "Last 7 Days". Renaming a label therefore also changes the value that any
        /// comparison sees.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "All Time";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Today";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Yesterday";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Last 7 Days";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Last 14 Days";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Last Week";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Last Month";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Month To Date";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control13() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Year To Date";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the DatePeriod list with nine preset periods in display order. No item is marked
        /// Selected, so a DropDownList shows the first entry, "All Time", on a fresh load.
        /// Inserting or reordering calls shifts every index, and any code that reads the selection
        /// by index would then read the wrong period.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl6);
            System.Web.UI.WebControls.ListItem @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl7);
            System.Web.UI.WebControls.ListItem @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl8);
            System.Web.UI.WebControls.ListItem @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl9);
        }
        
        /// <summary>
        /// Builds the preset-period drop-down. AutoPostBack submits the form on every change of
        /// selection, so the server sees the new choice without the OK button being pressed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDatePeriod() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DatePeriod = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DatePeriod";
            @__ctrl.AutoPostBack = true;
            // Items are rebuilt here on every request rather than read from stored state. The
            // posted selection is matched against this list, so the list must come out the same on
            // each request for the choice to survive a postback.
            this.@__BuildControl__control4(@__ctrl.Items);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 1675, 897, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the DatePeriod cell, adds an empty third cell, closes the row, and opens the row
        /// for the "Last..." option.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control14() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"</td>
                                <td align=left>
                                    &nbsp;</td>
                         </tr>
                        <tr>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2572, 252, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the second "DateRange" radio button. Checking it clears the other two in the
        /// browser, posts back at once, and runs the inherited DateRangeLast_CheckedChanged
        /// handler. It sits in the same row as the number box and unit list that describe the "last
        /// N units" span.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlDateRangeLast() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.DateRangeLast = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateRangeLast";
            @__ctrl.Text = "Last...";
            @__ctrl.GroupName = "DateRange";
            @__ctrl.AutoPostBack = true;

            @__ctrl.CheckedChanged += new EventHandler(this.DateRangeLast_CheckedChanged);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 2824, 242, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the cell for the "Last..." button and opens the cell for the DateNumber text box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control15() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                </td>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3066, 126, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the free-text count for the "Last..." option. Nothing here limits its content to
        /// digits or sets a default, so the server receives whatever text was typed, including an
        /// empty string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControlDateNumber() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.DateNumber = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateNumber";
            // Unit(60, Pixel) renders as a fixed width of 60px, enough for a short count next to
            // the unit list.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60, System.Web.UI.WebControls.UnitType.Pixel);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3192, 71, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the DateNumber cell and opens the cell for the unit drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control16() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                                </td>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3263, 142, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// These six items are the units for the DateNumber count. As with the period list, only
        /// Text is set, so each value equals its label, for example "Hours".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Minutes";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Hours";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control20() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Days";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Weeks";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Months";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Years";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the units from Minutes to Years in increasing size. With nothing marked Selected,
        /// Minutes is shown by default, so a count of 5 with no unit chosen reads as 5 Minutes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control17(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl5);
            System.Web.UI.WebControls.ListItem @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Builds the unit drop-down that pairs with DateNumber. AutoPostBack posts the form each
        /// time the unit changes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDateNumberUOM() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DateNumberUOM = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateNumberUOM";
            @__ctrl.AutoPostBack = true;
            this.@__BuildControl__control17(@__ctrl.Items);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 3405, 629, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the "Last..." row and adds a header row labelling the Start Date Time and End Date
        /// Time columns. It then opens the row for the Specific option, so the two pickers that
        /// follow line up under those labels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control24() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"</td>
                         </tr>
                        <tr>
                                <td align=left>
                                    &nbsp;</td>
                                <td align=left>
                                    Start Date Time</td>
                                <td align=left>
                                    End Date Time</td>
                         </tr>
                        <tr>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4034, 526, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the third "DateRange" radio button. Together with Time Period and Last, it gives
        /// three mutually exclusive ways to set the range, each with its own inherited handler that
        /// runs on the immediate postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlDateRangeSpecific() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.DateRangeSpecific = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateRangeSpecific";
            @__ctrl.Text = "Specific";
            @__ctrl.GroupName = "DateRange";
            @__ctrl.AutoPostBack = true;

            @__ctrl.CheckedChanged += new EventHandler(this.DateRangeSpecific_CheckedChanged);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4560, 251, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the Specific button's cell and opens the cell for the start date-time picker.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control25() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                </td>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4811, 126, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Configures the start picker's TimeView. It clears the skin name and adds an inline
        /// display:none, so the time-of-day view's element starts out hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control26(Telerik.WebControls.RadTimeView @__ctrl) {
            @__ctrl.Skin = "";
            @__ctrl.Attributes["style"] = "display:none;";
        }
        
        /// <summary>
        /// Sets entries in the start picker's DateInput Attributes collection rather than typed
        /// properties. PromptChar is a single space and DisplayPromptChar an underscore, while the
        /// title, icon, URL and description entries are empty strings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control27(Telerik.WebControls.RadDateInput @__ctrl) {
            @__ctrl.Attributes["Title"] = "";
            @__ctrl.Attributes["PromptChar"] = " ";
            @__ctrl.Attributes["TitleIconImageUrl"] = "";
            @__ctrl.Attributes["DisplayPromptChar"] = "_";
            @__ctrl.Attributes["CatalogIconImageUrl"] = "";
            @__ctrl.Attributes["TitleUrl"] = "";
            @__ctrl.Attributes["Description"] = "";
        }
        
        /// <summary>
        /// Builds the start date-time picker. Its TimeView and DateInput sub-objects are configured
        /// by the two helpers after the ID is set and before the picker is added to the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Telerik.WebControls.RadDateTimePicker @__BuildControlDateTimeStart() {
            Telerik.WebControls.RadDateTimePicker @__ctrl;
            @__ctrl = new Telerik.WebControls.RadDateTimePicker();
            this.DateTimeStart = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateTimeStart";
            this.@__BuildControl__control26(@__ctrl.TimeView);
            this.@__BuildControl__control27(@__ctrl.DateInput);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 4937, 286, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the start picker's cell and opens the cell for the end picker.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control28() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                            </td>
                                <td align=left>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5223, 138, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Applies to the end picker the same TimeView setup as control26 does for the start
        /// picker. The two are separate copies, so a change meant for both pickers must be made in
        /// both.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control29(Telerik.WebControls.RadTimeView @__ctrl) {
            @__ctrl.Skin = "";
            @__ctrl.Attributes["style"] = "display:none;";
        }
        
        /// <summary>
        /// Mirrors control27 for the end picker's DateInput, with the same attribute names and
        /// values.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control30(Telerik.WebControls.RadDateInput @__ctrl) {
            @__ctrl.Attributes["Title"] = "";
            @__ctrl.Attributes["PromptChar"] = " ";
            @__ctrl.Attributes["TitleIconImageUrl"] = "";
            @__ctrl.Attributes["DisplayPromptChar"] = "_";
            @__ctrl.Attributes["CatalogIconImageUrl"] = "";
            @__ctrl.Attributes["TitleUrl"] = "";
            @__ctrl.Attributes["Description"] = "";
        }
        
        /// <summary>
        /// Builds the end date-time picker in the same way as DateTimeStart, but stores it in the
        /// DateTimeEnd field and uses its own helper pair.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Telerik.WebControls.RadDateTimePicker @__BuildControlDateTimeEnd() {
            Telerik.WebControls.RadDateTimePicker @__ctrl;
            @__ctrl = new Telerik.WebControls.RadDateTimePicker();
            this.DateTimeEnd = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "DateTimeEnd";
            this.@__BuildControl__control29(@__ctrl.TimeView);
            this.@__BuildControl__control30(@__ctrl.DateInput);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5361, 284, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds an empty spacer row and closes the Date Range table and its outer row. It then
        /// opens the second outer row with the Grouping table, whose first column is fixed at 192px
        /// for the grouping options.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control31() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                                            </td>
                         </tr>
                        <tr>
                                <td align=left>
                                    &nbsp;</td>
                                <td align=left>
                                    &nbsp;</td>
                                <td align=left>
                                    &nbsp;</td>
                         </tr>
                    </table>
                    </td>
    </tr>
    <tr>
    <td align=left>
                    <table class=""wireFrame"" width=""500"">
                        <tr>
                            <td colspan=2>
                                <h4>
                                    Grouping</h4>
                            </td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        <tr>
                            <td style=""width: 192px"">
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 5645, 1024, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Group Data check box. AutoPostBack posts the form when it is ticked or
        /// cleared, and the inherited GroupData_CheckedChanged handler then runs. The note rendered
        /// after the X-Axis list tells users that turning grouping on changes the X-axis labels
        /// automatically.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlGroupData() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.GroupData = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "GroupData";
            @__ctrl.Text = "Group Data";
            @__ctrl.AutoPostBack = true;

            @__ctrl.CheckedChanged += new EventHandler(this.GroupData_CheckedChanged);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6669, 166, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the Group Data cell and opens the neighbouring cell for Show Trend.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control32() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td>
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6835, 103, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Show Trend check box. It has neither AutoPostBack nor a handler, so its
        /// checked state reaches the server only with the next postback raised by another control,
        /// such as the OK button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlShowTrend() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ShowTrend = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "ShowTrend";
            @__ctrl.Text = "Show Trend";
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 6938, 64, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the Show Trend row and opens the first grouping-option row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control33() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                        </tr>
                        <tr>
                            <td style=""width: 192px"">
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 7002, 185, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the first of four radio buttons in GroupName "Grouping", a group separate from
        /// "DateRange", so one choice from each can be checked at the same time. None of the four
        /// posts back on its own, and this code checks none of them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlGroupingDailyByHour() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.GroupingDailyByHour = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "GroupingDailyByHour";
            @__ctrl.GroupName = "Grouping";
            @__ctrl.Text = "Daily by Hour";
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 7187, 139, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the help text in a cell that spans three rows, explaining grouping with "Daily by
        /// Hour": data from the same hour is combined whatever its date. It then opens the next
        /// option row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control34() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td rowspan=""3"">
                                (&quot;Show Trend&quot; will group data, e.g. if &quot;Daily by Hour&quot; is chosen, then all data 
                                from a particular hour, regardless of date will be grouped) </td>
                        </tr>
                        <tr>
                            <td style=""width: 192px"">
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 7326, 464, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Month By Day option in the "Grouping" group. Its state is read only with a
        /// later postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlGroupingMonthByDay() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.GroupingMonthByDay = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "GroupingMonthByDay";
            @__ctrl.GroupName = "Grouping";
            @__ctrl.Text = "Month By Day";
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 7790, 137, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the Month By Day cell, adds an empty second cell, and opens the next option row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control35() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        <tr>
                            <td style=""width: 192px"">
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 7927, 264, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Month by Day of Week option, the third member of the "Grouping" group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlGroupingMonthByDayOfWeek() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.GroupingMonthByDayOfWeek = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "GroupingMonthByDayOfWeek";
            @__ctrl.GroupName = "Grouping";
            @__ctrl.Text = "Month by Day of Week";
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 8191, 151, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes that option's row with an empty cell and opens the row for the last grouping
        /// option.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control36() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        <tr>
                            <td style=""width: 192px"">
                                ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 8342, 264, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the All Time Average option, the fourth and last member of the "Grouping" group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RadioButton @__BuildControlGroupingAllTimeAverage() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.GroupingAllTimeAverage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "GroupingAllTimeAverage";
            @__ctrl.GroupName = "Grouping";
            @__ctrl.Text = "All Time Average";
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 8606, 145, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the Grouping table, adds a line break, and opens the X-Axis table with its header
        /// row. The markup ends in the cell for the label drop-down.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control37() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        </table>
                    <br />
                    <table class=""wireFrame"" width=""500"">
                        <tr>
                            <td colspan=2>
                                <h4>
                                    X-Axis</h4>
                            </td>
                            <td>
                                &nbsp;</td>
                        </tr>
                        <tr>
                            <td>
                                    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 8751, 674, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// These four items are the X-axis label formats. Only Text is set, so each value equals
        /// its label, for example "DateTime".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control39() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Date";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control40() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "DateTime";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control41() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Time";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control42() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Series";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the X-axis list in the order Date, DateTime, Time, Series. With no item marked
        /// Selected, Date is shown on a fresh load.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control38(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control42();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Builds the X-axis label drop-down. AutoPostBack posts the form when the choice changes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlXAxisLabel() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.XAxisLabel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "XAxisLabel";
            @__ctrl.AutoPostBack = true;
            this.@__BuildControl__control38(@__ctrl.Items);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 9425, 474, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the note that grouping changes the X-axis labels, closes the X-Axis table and outer
        /// row, and opens the right-aligned cell for the buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control43() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
                            </td>
                            <td>
                                (When Group Data is selected above, the X-Axis labels are automatically changed)                             </td>
                        </tr>
                        </table>
    </td>
    </tr>
    <tr>
        <td style=""height: 15px"" align=""right"">
            ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 9899, 377, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the OK button wired to the inherited btnOK_Click. CausesValidation keeps its
        /// default of true, so any validators in the page must pass before that handler runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "btnOK";
            @__ctrl.Text = "OK";

            @__ctrl.Click += new EventHandler(this.btnOK_Click);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10276, 72, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// A single non-breaking space keeps the OK and Cancel buttons from touching.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control44() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl("&nbsp;");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10348, 6, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the Cancel button wired to the inherited btnCancel_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "btnCancel";
            @__ctrl.Text = "Cancel";
            // Turning validation off lets Cancel's handler run even when other inputs on the page
            // would fail validation, so a user can leave the form without fixing them.
            @__ctrl.CausesValidation = false;

            @__ctrl.Click += new EventHandler(this.btnCancel_Click);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10354, 144, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the button cell, the last row and the outer table, then adds an empty paragraph
        /// below the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control45() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"</td>
     </tr>
    </table>
    <p>
        &nbsp;</p>
    ");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10498, 66, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Names "FileSize" as the control to refresh when the Ajax setting below is triggered. The
        /// link is made only through this ID string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Telerik.WebControls.AjaxUpdatedControl @__BuildControl__control49() {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxUpdatedControl();
            @__ctrl.ControlID = "FileSize";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single updated-control entry to the setting's UpdatedControls collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control48(Telerik.WebControls.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.WebControls.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control49();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds one Ajax setting whose trigger is the control with ID "FileSizeUOM". control48
        /// then fills the list of controls that setting refreshes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Telerik.WebControls.AjaxSetting @__BuildControl__control47() {
            Telerik.WebControls.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.WebControls.AjaxSetting();
            @__ctrl.AjaxControlID = "FileSizeUOM";
            this.@__BuildControl__control48(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that single setting to the manager's AjaxSettings collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control46(Telerik.WebControls.AjaxSettingsCollection @__ctrl) {
            Telerik.WebControls.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Creates the RadAjaxManager as the last control in the content. Its behaviour comes
        /// entirely from the settings collection filled by control46, where controls are referred
        /// to by ID strings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Telerik.WebControls.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.WebControls.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.WebControls.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);

            @__ctrl.ID = "RadAjaxManager1";
            this.@__BuildControl__control46(@__ctrl.AjaxSettings);
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10564, 326, false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the trailing line break after the Ajax manager.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.LiteralControl @__BuildControl__control50() {
            System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.LiteralControl(@"
");
            @__ctrl.TemplateControl = this;
            this.__PageInspector_SetTraceData(new object[] {@__ctrl, null, 10890, 2, true});
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the container created for ContentPlaceHolder2 and adds 37 children to it in
        /// page order: literals holding the table markup, alternating with the form controls. A
        /// literal may open a tag that a later one closes, so moving, adding or removing a call
        /// without adjusting the neighbouring literals breaks the nesting of the rendered tables.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            // Uses the container through IParserAccessor so each AddParsedSubObject call appends
            // the child the same way the page parser would. Children therefore render in exactly
            // the order of these calls.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.RadioButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlDateRangeTimePeriod();
            __parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            __parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.DropDownList @__ctrl4;
            @__ctrl4 = this.@__BuildControlDatePeriod();
            __parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control14();
            __parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.RadioButton @__ctrl6;
            @__ctrl6 = this.@__BuildControlDateRangeLast();
            __parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control15();
            __parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlDateNumber();
            __parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control16();
            __parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.DropDownList @__ctrl10;
            @__ctrl10 = this.@__BuildControlDateNumberUOM();
            __parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control24();
            __parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.RadioButton @__ctrl12;
            @__ctrl12 = this.@__BuildControlDateRangeSpecific();
            __parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control25();
            __parser.AddParsedSubObject(@__ctrl13);
            Telerik.WebControls.RadDateTimePicker @__ctrl14;
            @__ctrl14 = this.@__BuildControlDateTimeStart();
            __parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.LiteralControl @__ctrl15;
            @__ctrl15 = this.@__BuildControl__control28();
            __parser.AddParsedSubObject(@__ctrl15);
            Telerik.WebControls.RadDateTimePicker @__ctrl16;
            @__ctrl16 = this.@__BuildControlDateTimeEnd();
            __parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.LiteralControl @__ctrl17;
            @__ctrl17 = this.@__BuildControl__control31();
            __parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.WebControls.CheckBox @__ctrl18;
            @__ctrl18 = this.@__BuildControlGroupData();
            __parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.LiteralControl @__ctrl19;
            @__ctrl19 = this.@__BuildControl__control32();
            __parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.WebControls.CheckBox @__ctrl20;
            @__ctrl20 = this.@__BuildControlShowTrend();
            __parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.LiteralControl @__ctrl21;
            @__ctrl21 = this.@__BuildControl__control33();
            __parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.WebControls.RadioButton @__ctrl22;
            @__ctrl22 = this.@__BuildControlGroupingDailyByHour();
            __parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.LiteralControl @__ctrl23;
            @__ctrl23 = this.@__BuildControl__control34();
            __parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.WebControls.RadioButton @__ctrl24;
            @__ctrl24 = this.@__BuildControlGroupingMonthByDay();
            __parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.LiteralControl @__ctrl25;
            @__ctrl25 = this.@__BuildControl__control35();
            __parser.AddParsedSubObject(@__ctrl25);
            System.Web.UI.WebControls.RadioButton @__ctrl26;
            @__ctrl26 = this.@__BuildControlGroupingMonthByDayOfWeek();
            __parser.AddParsedSubObject(@__ctrl26);
            System.Web.UI.LiteralControl @__ctrl27;
            @__ctrl27 = this.@__BuildControl__control36();
            __parser.AddParsedSubObject(@__ctrl27);
            System.Web.UI.WebControls.RadioButton @__ctrl28;
            @__ctrl28 = this.@__BuildControlGroupingAllTimeAverage();
            __parser.AddParsedSubObject(@__ctrl28);
            System.Web.UI.LiteralControl @__ctrl29;
            @__ctrl29 = this.@__BuildControl__control37();
            __parser.AddParsedSubObject(@__ctrl29);
            System.Web.UI.WebControls.DropDownList @__ctrl30;
            @__ctrl30 = this.@__BuildControlXAxisLabel();
            __parser.AddParsedSubObject(@__ctrl30);
            System.Web.UI.LiteralControl @__ctrl31;
            @__ctrl31 = this.@__BuildControl__control43();
            __parser.AddParsedSubObject(@__ctrl31);
            System.Web.UI.WebControls.Button @__ctrl32;
            @__ctrl32 = this.@__BuildControlbtnOK();
            __parser.AddParsedSubObject(@__ctrl32);
            System.Web.UI.LiteralControl @__ctrl33;
            @__ctrl33 = this.@__BuildControl__control44();
            __parser.AddParsedSubObject(@__ctrl33);
            System.Web.UI.WebControls.Button @__ctrl34;
            @__ctrl34 = this.@__BuildControlbtnCancel();
            __parser.AddParsedSubObject(@__ctrl34);
            System.Web.UI.LiteralControl @__ctrl35;
            @__ctrl35 = this.@__BuildControl__control45();
            __parser.AddParsedSubObject(@__ctrl35);
            Telerik.WebControls.RadAjaxManager @__ctrl36;
            @__ctrl36 = this.@__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(@__ctrl36);
            System.Web.UI.LiteralControl @__ctrl37;
            @__ctrl37 = this.@__BuildControl__control50();
            __parser.AddParsedSubObject(@__ctrl37);
        }
        
        /// <summary>
        /// Sets page-level properties and registers the content template. The actual form controls
        /// are built later, when the master page instantiates its placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(watch_configuration_chartoptions_aspx @__ctrl) {
            // The framework accepts MasterPageFile changes only up to PreInit, and this runs
            // earlier, during FrameworkInitialize.
            @__ctrl.MasterPageFile = "~/WebWatchBot.master";
            @__ctrl.Title = "WebWatchBot Online - Chart Options";
            // Runs before the template is registered or any control exists, so culture settings
            // applied there are already active when the controls are built.
            this.InitializeCulture();
            // Stores __BuildControlContent1 as a delegate instead of calling it now. The master
            // page calls it with a fresh container when it creates ContentPlaceHolder2. If the
            // master page has no placeholder with that ID, the page fails to load.
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only whitespace is added directly to the page; all visible markup reaches the output
            // through the content template registered above.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

"));
        }
        
        /// <summary>
        /// The base call comes first, then the control tree is built, then the shared dependencies
        /// are registered. That list is never null here, because the constructor fills it before
        /// FrameworkInitialize can run on any instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(watch_configuration_chartoptions_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed value that the page framework uses to identify this page type, for
        /// example when checking view state posted back to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1832715236;
        }
        
        /// <summary>
        /// Adds nothing to the base page processing. It exists so the IHttpHandler entry point is
        /// declared on this class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Initialised once when the type is first used, before any instance can call
        /// __PageInspector_SetTraceData, and shared by all instances. It holds either the reflected
        /// SetTraceData method or null.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
    }
}
