namespace ASP {
    using System;
    
    
    /// <summary>
    /// watch_configuration_transactionsessionidsettings_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class watch_configuration_transactionsessionidsettings_aspx : global::Watch_Configuration_TransactionSessionIdSettings, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public watch_configuration_transactionsessionidsettings_aspx() {
            this.AppRelativeVirtualPath = "~/Watch_Configuration/TransactionSessionIdSettings.aspx";
            if ((global::ASP.watch_configuration_transactionsessionidsettings_aspx.@__initialized == false)) {
                string[] dependencies = new string[] {
                            "~/Watch_Configuration/TransactionSessionIdSettings.aspx",
                            "~/WebWatchBot.master",
                            "~/WebWatchBot.master.cs",
                            "~/Watch_Configuration/TransactionSessionIdSettings.aspx.cs"};
                global::ASP.watch_configuration_transactionsessionidsettings_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.watch_configuration_transactionsessionidsettings_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(watch_configuration_transactionsessionidsettings_aspx.__fileDependencies);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control2() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <h2>
        Session ID Settings</h2>
    <br /><br />
        <table class=""wireFrame"" width=""600"" align=""center"">
            <tr>
                <td>
                    <table class=""wireFrame"" width=""580"">
                        <tr>
                            <td align=""left"">
                                <h4>Required</h4>
                                <br />
                                    <table width=""580"">
                                        <tr>
                                            <td align=""left"">
                                                1. Select the *FIRST* transaction step with a URL that contains a Session ID<br />
                                                    ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        673,
                        743,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type type = Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false);
            return type == null ? null : type.GetMethod(helperName);
        }
 
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((__PageInspector_SetTraceDataMethod != null)) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        private static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(global::Telerik.WebControls.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control5(global::Telerik.WebControls.GridClientEvents @__ctrl) {
            @__ctrl.OnGridCreated = "HideColumn";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control6(global::Telerik.WebControls.GridScrolling @__ctrl) {
            @__ctrl.AllowScroll = true;
            @__ctrl.UseStaticHeaders = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control3(global::Telerik.WebControls.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.EnablePostBackOnRowClick = true;
            @__ctrl.ReorderColumnsOnClient = true;
            this.@__BuildControl__control4(@__ctrl.Selecting);
            this.@__BuildControl__control5(@__ctrl.ClientEvents);
            this.@__BuildControl__control6(@__ctrl.Scrolling);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control9(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(20D, global::System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.GridRowIndicatorColumn @__BuildControl__control8() {
            global::Telerik.WebControls.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new global::Telerik.WebControls.GridRowIndicatorColumn();
            @__ctrl.Visible = false;
            this.@__BuildControl__control9(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control11(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(20D, global::System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.GridExpandColumn @__BuildControl__control10() {
            global::Telerik.WebControls.GridExpandColumn @__ctrl;
            @__ctrl = new global::Telerik.WebControls.GridExpandColumn();
            @__ctrl.Resizable = false;
            @__ctrl.Visible = false;
            this.@__BuildControl__control11(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control7(global::Telerik.WebControls.GridTableView @__ctrl) {
            @__ctrl.TableLayout = global::Telerik.WebControls.GridTableLayout.Fixed;
            global::Telerik.WebControls.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            global::Telerik.WebControls.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.RadGrid @__BuildControlgridTransactionSteps() {
            global::Telerik.WebControls.RadGrid @__ctrl;
            @__ctrl = new global::Telerik.WebControls.RadGrid();
            this.gridTransactionSteps = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gridTransactionSteps";
            @__ctrl.AllowSorting = true;
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.None;
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(120D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Skin = "Office2007";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(550D, global::System.Web.UI.WebControls.UnitType.Pixel);
            this.@__BuildControl__control3(@__ctrl.ClientSettings);
            this.@__BuildControl__control7(@__ctrl.MasterTableView);
            @__ctrl.ItemDataBound += new global::Telerik.WebControls.GridItemEventHandler(this.gridTransactionSteps_ItemDataBound);
            @__ctrl.NeedDataSource += new global::Telerik.WebControls.GridNeedDataSourceEventHandler(this.gridTransactionSteps_NeedDataSource);
            @__ctrl.ItemCommand += new global::Telerik.WebControls.GridCommandEventHandler(this.gridTransactionSteps_ItemCommand);
            @__ctrl.PreRender += new global::System.EventHandler(this.gridTransactionSteps_PreRender);
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        1416,
                        1909,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control12() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                                ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        3325,
                        50,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControlTransactionStepsErrorMsg() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.TransactionStepsErrorMsg = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TransactionStepsErrorMsg";
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        3375,
                        84,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control13() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"<br />
                                            </td>
                                        </tr>
                                    </table>
                                <br /><table width=""580"">
                                    <tr>
                                        <td align=""left"">
                                            2. Replace portion of the URL that is the Session ID name &amp; value with ""{Session
                                            ID}"".&nbsp; For example, the following URL would be changed:<br />
                                            Original: &nbsp; http://domain.com/page.html?sessionId=123498&amp;name=one&amp;value=two&nbsp;<br />
                                            Changed: http://domain.com/page.html?{Session ID}&amp;name=one&amp;value=two<br />
                                            ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        3459,
                        872,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControlsessionTemplate() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.sessionTemplate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "sessionTemplate";
            @__ctrl.AutoPostBack = true;
            @__ctrl.Rows = 3;
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(560D, global::System.Web.UI.WebControls.UnitType.Pixel);
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        4331,
                        176,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control14() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"<br />
                                            ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        4507,
                        52,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Label @__BuildControlSessionIdErrorMsg() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.SessionIdErrorMsg = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "SessionIdErrorMsg";
            @__ctrl.ForeColor = global::System.Drawing.Color.Red;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        4559,
                        77,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control15() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"&nbsp;<br />
                                                &nbsp;</td>
                                    </tr>
                                </table>
                           </td>
                        </tr>
                    </table>
                    <table class=""wireFrame"" width=""580"">
                        <tr>
                            <td style=""text-align: left"">
                                <h4>
                                    Optional<br />
                                </h4>
                                <table width=""580"">
                                    <tr>
                                        <td>
                                            ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        4636,
                        717,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControldetectSessionInRedirect() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.detectSessionInRedirect = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "detectSessionInRedirect";
            @__ctrl.Text = "Detect Session ID in redirection URL - Check this option if the Session ID is generat" +
                "ed during a URL redirection";
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5353,
                        180,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control16() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                    </tr>
                                </table>
                            </td>
                        </tr>
                    </table>
    </td>
    </tr>
    <tr>
        <td style=""height: 15px"" align=""right"">
            ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5533,
                        281,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.Text = "OK";
            @__ctrl.Click += new global::System.EventHandler(this.btnOK_Click);
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5814,
                        72,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control17() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("&nbsp;");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5886,
                        6,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnCancel";
            @__ctrl.Text = "Cancel";
            @__ctrl.Click += new global::System.EventHandler(this.btnCancel_Click);
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5892,
                        101,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control18() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
     </tr>
    </table>
    <p>
        ");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        5993,
                        50,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.AjaxUpdatedControl @__BuildControl__control22() {
            global::Telerik.WebControls.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.WebControls.AjaxUpdatedControl();
            @__ctrl.ControlID = "sessionTemplate";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control21(global::Telerik.WebControls.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.WebControls.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.AjaxSetting @__BuildControl__control20() {
            global::Telerik.WebControls.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.WebControls.AjaxSetting();
            @__ctrl.AjaxControlID = "gridTransactionSteps";
            this.@__BuildControl__control21(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control19(global::Telerik.WebControls.AjaxSettingsCollection @__ctrl) {
            global::Telerik.WebControls.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::Telerik.WebControls.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.WebControls.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.WebControls.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            this.@__BuildControl__control19(@__ctrl.AjaxSettings);
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        6043,
                        411,
                        false};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.LiteralControl @__BuildControl__control23() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
        &nbsp;</p>
    <script type=""text/javascript"">
		var grid;
		function HideColumn()
		{
		  grid = this;
		  for(var i = 0; i < grid.MasterTableView.Columns.length; i++)
		  {
		    if( grid.MasterTableView.Columns[i].UniqueName == ""Id""  )
		    {
		      grid.MasterTableView.HideColumn(i);
		    }  
		  }

		}
    </script>
");
            @__ctrl.TemplateControl = this;
            
            System.Object[] parameters = new System.Object[] {
                        @__ctrl,
                        null,
                        6454,
                        352,
                        true};
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::Telerik.WebControls.RadGrid @__ctrl2;
            @__ctrl2 = this.@__BuildControlgridTransactionSteps();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControlTransactionStepsErrorMsg();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlsessionTemplate();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.WebControls.Label @__ctrl8;
            @__ctrl8 = this.@__BuildControlSessionIdErrorMsg();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.WebControls.CheckBox @__ctrl10;
            @__ctrl10 = this.@__BuildControldetectSessionInRedirect();
            @__parser.AddParsedSubObject(@__ctrl10);
            global::System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl11);
            global::System.Web.UI.WebControls.Button @__ctrl12;
            @__ctrl12 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl12);
            global::System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl13);
            global::System.Web.UI.WebControls.Button @__ctrl14;
            @__ctrl14 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl14);
            global::System.Web.UI.LiteralControl @__ctrl15;
            @__ctrl15 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl15);
            global::Telerik.WebControls.RadAjaxManager @__ctrl16;
            @__ctrl16 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl16);
            global::System.Web.UI.LiteralControl @__ctrl17;
            @__ctrl17 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl17);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.watch_configuration_transactionsessionidsettings_aspx @__ctrl) {
            @__ctrl.MasterPageFile = "~/WebWatchBot.master";
            @__ctrl.Title = "WebWatchBot Online - Transaction Session Id Settings";
            @__ctrl.InitializeCulture();
            @__ctrl.AddContentTemplate("ContentPlaceHolder2", new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        #pragma warning disable 1591

        /// <summary>
        /// GetTypeHashCode method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1838225213;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }

        #pragma warning restore 1591
    }
}
