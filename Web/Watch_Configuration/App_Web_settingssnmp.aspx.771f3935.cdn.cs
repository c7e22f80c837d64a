/*
 * Builds the control tree for the SNMP settings page and places it in the master page's
 * ContentPlaceHolder2 region. When the framework calls FrameworkInitialize, __BuildControlTree
 * sets the master page and title and registers a template whose build method,
 * __BuildControlContent2, creates the form: literal HTML fragments interleaved with drop-down
 * lists, text boxes, a check box, two buttons and a RadAjaxManager. Each input builder stores its
 * control in the inherited field of the same name, so base-class handlers can read the values
 * after a postback. Static state holds the wrapped file dependencies, computed by the first
 * constructed instance, and a reflected trace method that each builder passes its new control to.
 */
namespace ASP {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Telerik.WebControls;

    /// <summary>
    /// The page class gets its control fields, the btnOK_Click and btnCancel_Click handlers and the
    /// base page behaviour from Watch_Configuration_SettingsSNMP. This class only
    /// builds the control tree that the SNMP settings markup describes.
    /// </summary>
    [CompilerGlobalScope]
    public class watch_configuration_settingssnmp_aspx : Watch_Configuration_SettingsSNMP, IHttpHandler {

        #region Fields

        /// <summary>
        /// Set once the first instance has computed __fileDependencies; later instances skip that
        /// work and reuse the stored value. Being static, the flag lasts for the application
        /// domain, not for one request.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Opaque value returned by GetWrappedFileDependencies and handed back unchanged to
        /// AddWrappedFileDependencies in FrameworkInitialize; it is null until the first
        /// constructor has run.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Resolved once, when the type is initialized. It stays null when the tracing helper type
        /// or its method cannot be found, and __PageInspector_SetTraceData then does nothing.
        /// </summary>
        private static MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");

        #endregion

        [System.Diagnostics.DebuggerNonUserCode]
        public watch_configuration_settingssnmp_aspx() {
            // Records which markup this class was built from; the page's template source
            // directory, used when resolving relative paths, is derived from this value.
            this.AppRelativeVirtualPath = "~/Watch_Configuration/SettingsSNMP.aspx";
            // Only the first instance builds the list: the page markup, the master page with its
            // code file, and the page code file, so a change to any of them can invalidate the
            // compiled page.
            if (!__initialized) {
                string[] dependencies = new string[] {
                    "~/Watch_Configuration/SettingsSNMP.aspx",
                    "~/WebWatchBot.master",
                    "~/WebWatchBot.master.cs",
                    "~/Watch_Configuration/SettingsSNMP.aspx.cs"
                };
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
            // ScriptTimeout is measured in seconds. It is set in the constructor, so it is applied
            // again for every request that creates an instance of this page.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Looks the helper type up by its assembly-qualified name with throwOnError false, so an
        /// assembly that cannot be loaded yields null instead of an exception. GetMethod also
        /// returns null when no public method has the requested name, which leaves tracing switched
        /// off.
        /// </summary>
        private static MethodInfo __PageInspector_LoadHelper(string helperName) {
            Type helperType = Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if (helperType != null) {
                return helperType.GetMethod(helperName);
            }
            return null;
        }

        /// <summary>
        /// Passes the array straight through as the argument list of a static method, hence the
        /// null target; when the helper was not found the call is skipped and the builders behave
        /// the same with or without it.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if (__PageInspector_SetTraceDataMethod != null) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control2() {
            LiteralControl control = new LiteralControl("\r\n    <h2>\r\n        SNMP Settings</h2>\r\n        <table class=\"wireFrame\" width=\"503\" align=\"center\">\r\n            <tr>\r\n                <td style=\"height: 45px\" align=\"left\">\r\n                    <table class=\"wireFrame\" width=\"97%\">\r\n                        <tr>\r\n                            <td>\r\n                                <h4>\r\n                                    General (Required)\r\n                                </h4>\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                SNMP Version</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            // Makes this page the template control the literal belongs to before it is added to
            // the content container.
            control.TemplateControl = this;
            // Each trace record holds the control, a null second slot, two numbers passed through
            // unchanged and a flag that in this class is true for literal text and false for
            // server controls.
            object[] parameters = new object[] { control, null, 553, 768, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control4() {
            ListItem item = new ListItem();
            item.Text = "1";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control5() {
            ListItem item = new ListItem();
            item.Text = "2";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control6() {
            ListItem item = new ListItem();
            item.Text = "3";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control3(ListItemCollection __ctrl) {
            ListItem item = this.__BuildControl__control4();
            __ctrl.Add(item);
            ListItem item2 = this.__BuildControl__control5();
            __ctrl.Add(item2);
            ListItem item3 = this.__BuildControl__control6();
            __ctrl.Add(item3);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private DropDownList __BuildControlsnmpVersion() {
            DropDownList list = new DropDownList();
            this.snmpVersion = list;
            list.TemplateControl = this;
            // The page's style sheet theme is applied before the ID and items are set, so values
            // assigned after this call take precedence over any skin.
            list.ApplyStyleSheetSkin(this.Page);
            // Posted values are matched to the control by this ID within its naming container, so
            // renaming it here without the matching field and markup loses the user's choice on
            // postback.
            list.ID = "snmpVersion";
            this.__BuildControl__control3(list.Items);
            object[] parameters = new object[] { list, null, 1321, 307, false };
            this.__PageInspector_SetTraceData(parameters);
            return list;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control7() {
            // Closes the version cell and row, then opens the row and cell for the agent address
            // box.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                Snmp Agent IP Address</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 1628, 317, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpAgent() {
            TextBox box = new TextBox();
            this.snmpAgent = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpAgent";
            // The int 0xd1 converts implicitly to a Unit of 209 pixels; every text box in this
            // class except snmpCheckValue gets this width.
            box.Width = 0xd1;
            box.Text = "127.0.0.1";
            object[] parameters = new object[] { box, null, 1945, 80, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control8() {
            // Closes the agent cell and opens the row and cell for the OID box.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                OID</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 2025, 299, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpOID() {
            TextBox box = new TextBox();
            this.snmpOID = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpOID";
            box.Width = 0xd1;
            box.Text = "1.3.6.1.2.1.1.1.0";
            object[] parameters = new object[] { box, null, 2324, 86, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control9() {
            // Closes the OID cell and opens the row for the return data type list.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                Return Data Type</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 2410, 312, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control11() {
            ListItem item = new ListItem();
            item.Value = "0";
            item.Text = "Integer: -5, 3, 45987, etc. (Chartable)";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control12() {
            ListItem item = new ListItem();
            item.Value = "1";
            item.Text = "Decimal: 1.01, .005, -4.56, etc. (Chartable)";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control13() {
            ListItem item = new ListItem();
            item.Value = "2";
            item.Text = "Generic:  String, IP Address, etc. (Not Chartable)";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control10(ListItemCollection __ctrl) {
            ListItem item = this.__BuildControl__control11();
            __ctrl.Add(item);
            ListItem item2 = this.__BuildControl__control12();
            __ctrl.Add(item2);
            ListItem item3 = this.__BuildControl__control13();
            __ctrl.Add(item3);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private DropDownList __BuildControlsnmpDataType() {
            DropDownList list = new DropDownList();
            this.snmpDataType = list;
            list.TemplateControl = this;
            list.ApplyStyleSheetSkin(this.Page);
            list.ID = "snmpDataType";
            this.__BuildControl__control10(list.Items);
            object[] parameters = new object[] { list, null, 2722, 468, false };
            this.__PageInspector_SetTraceData(parameters);
            return list;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control14() {
            // Closes the data type cell and opens the row for the community box.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                                <td align=right width=\"50%\"><br />\r\n                                    Community</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 3190, 279, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpCommunity() {
            TextBox box = new TextBox();
            this.snmpCommunity = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpCommunity";
            box.Width = 0xd1;
            box.Text = "public";
            object[] parameters = new object[] { box, null, 3469, 81, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control15() {
            // Ends the General table and starts the Authentication table inside the same outer
            // cell, opening the user name cell.
            LiteralControl control = new LiteralControl("</td>\r\n                         </tr>\r\n                    </table><table class=\"wireFrame\" width=\"97%\">\r\n                        <tr>\r\n                            <td>\r\n                                <h4>\r\n                                    &nbsp;Authentication (Optional)\r\n                                </h4>\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                Username</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 3550, 648, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpUser() {
            TextBox box = new TextBox();
            this.snmpUser = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpUser";
            box.Width = 0xd1;
            object[] parameters = new object[] { box, null, 4198, 70, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control16() {
            // Closes the user name cell and opens the password row.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                Password</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 4268, 304, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpPassword() {
            TextBox box = new TextBox();
            this.snmpPassword = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpPassword";
            // Password mode renders a password input, and TextBox does not write the current text
            // back into that input, so after a postback redisplays the page the field appears
            // empty again.
            box.TextMode = TextBoxMode.Password;
            box.Width = 0xd1;
            object[] parameters = new object[] { box, null, 4572, 94, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control17() {
            // Closes the password cell and opens the row for the authentication protocol list.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=right width=\"50%\">\r\n                                <br />\r\n                                Authentication Protocol</td>\r\n                            <td align=\"left\" width=\"50%\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 4666, 319, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control19() {
            ListItem item = new ListItem();
            item.Value = "0";
            item.Text = "HMAC-MD5-96";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control20() {
            ListItem item = new ListItem();
            item.Value = "1";
            item.Text = "HMAC-SHA-96";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control18(ListItemCollection __ctrl) {
            ListItem item = this.__BuildControl__control19();
            __ctrl.Add(item);
            ListItem item2 = this.__BuildControl__control20();
            __ctrl.Add(item2);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private DropDownList __BuildControlsnmpAuthType() {
            DropDownList list = new DropDownList();
            this.snmpAuthType = list;
            list.TemplateControl = this;
            list.ApplyStyleSheetSkin(this.Page);
            list.ID = "snmpAuthType";
            this.__BuildControl__control18(list.Items);
            object[] parameters = new object[] { list, null, 4985, 280, false };
            this.__PageInspector_SetTraceData(parameters);
            return list;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control21() {
            // Closes the Authentication table and the first outer row, then opens the Verification
            // section as a two-column table with the operand list in its first cell.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                    </table>\r\n    </td>\r\n    </tr>\r\n    <tr>\r\n    <td align=left>\r\n                    <table class=\"wireFrame\" width=\"97%\">\r\n                        <tr>\r\n                            <td colspan=\"2\">\r\n                                <h4>\r\n                                    Verification (Optional) - Measured value must be...</h4>\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td align=\"left\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 5265, 563, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control23() {
            ListItem item = new ListItem();
            item.Text = "less than";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control24() {
            ListItem item = new ListItem();
            item.Text = "equal to";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private ListItem __BuildControl__control25() {
            ListItem item = new ListItem();
            item.Selected = true;
            item.Text = "greater than";
            return item;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control22(ListItemCollection __ctrl) {
            ListItem item = this.__BuildControl__control23();
            __ctrl.Add(item);
            ListItem item2 = this.__BuildControl__control24();
            __ctrl.Add(item2);
            ListItem item3 = this.__BuildControl__control25();
            __ctrl.Add(item3);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private DropDownList __BuildControlsnmpCheckOperand() {
            DropDownList list = new DropDownList();
            this.snmpCheckOperand = list;
            list.TemplateControl = this;
            list.ApplyStyleSheetSkin(this.Page);
            list.ID = "snmpCheckOperand";
            this.__BuildControl__control22(list.Items);
            object[] parameters = new object[] { list, null, 5828, 354, false };
            this.__PageInspector_SetTraceData(parameters);
            return list;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control26() {
            // Closes the operand cell and opens the neighbouring cell for the value box on the
            // same row.
            LiteralControl control = new LiteralControl("</td>\r\n                            <td align=\"left\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 6182, 86, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private TextBox __BuildControlsnmpCheckValue() {
            TextBox box = new TextBox();
            this.snmpCheckValue = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpCheckValue";
            box.Text = "0";
            object[] parameters = new object[] { box, null, 6268, 63, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control27() {
            // Closes the value row and opens a row whose single cell spans both columns for the
            // check box.
            LiteralControl control = new LiteralControl("</td>\r\n                         </tr>\r\n                        <tr>\r\n                            <td align=\"left\" colspan=\"2\">\r\n                                ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 6331, 160, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private CheckBox __BuildControlsnmpCheckActive() {
            CheckBox box = new CheckBox();
            this.snmpCheckActive = box;
            box.TemplateControl = this;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "snmpCheckActive";
            box.Text = "Active";
            object[] parameters = new object[] { box, null, 6491, 66, false };
            this.__PageInspector_SetTraceData(parameters);
            return box;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control28() {
            // Closes the Verification table and opens the last outer row, right-aligned, for the
            // buttons.
            LiteralControl control = new LiteralControl("</td>\r\n                        </tr>\r\n                    </table>\r\n    </td>\r\n    </tr>\r\n    <tr>\r\n        <td style=\"height: 15px\" align=\"right\">\r\n            ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 6557, 161, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private Button __BuildControlbtnOK() {
            Button button = new Button();
            this.btnOK = button;
            button.TemplateControl = this;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnOK";
            button.Text = "OK";
            button.Click += new EventHandler(this.btnOK_Click);
            object[] objArray = new object[] { button, null, 6718, 72, false };
            this.__PageInspector_SetTraceData(objArray);
            return button;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control29() {
            // A non-breaking space placed between the two buttons.
            LiteralControl control = new LiteralControl("&nbsp;");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 6790, 6, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private Button __BuildControlbtnCancel() {
            Button button = new Button();
            this.btnCancel = button;
            button.TemplateControl = this;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnCancel";
            button.Text = "Cancel";
            button.Click += new EventHandler(this.btnCancel_Click);
            object[] objArray = new object[] { button, null, 6796, 101, false };
            this.__PageInspector_SetTraceData(objArray);
            return button;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control30() {
            // Closes the outer table and adds an empty paragraph; the markup after it is outside
            // the form layout.
            LiteralControl control = new LiteralControl("</td>\r\n     </tr>\r\n    </table>\r\n    <p>\r\n        &nbsp;</p>\r\n    ");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 6897, 66, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxUpdatedControl __BuildControl__control34() {
            AjaxUpdatedControl control = new AjaxUpdatedControl();
            control.ControlID = "total";
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control33(AjaxUpdatedControlsCollection __ctrl) {
            AjaxUpdatedControl control = this.__BuildControl__control34();
            __ctrl.Add(control);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxSetting __BuildControl__control32() {
            AjaxSetting setting = new AjaxSetting();
            setting.AjaxControlID = "totalUOM";
            this.__BuildControl__control33(setting.UpdatedControls);
            return setting;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxUpdatedControl __BuildControl__control37() {
            AjaxUpdatedControl control = new AjaxUpdatedControl();
            control.ControlID = "free";
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control36(AjaxUpdatedControlsCollection __ctrl) {
            AjaxUpdatedControl control = this.__BuildControl__control37();
            __ctrl.Add(control);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxSetting __BuildControl__control35() {
            // Second pairing, following the same pattern: "freeUOM" triggers an update of "free".
            AjaxSetting setting = new AjaxSetting();
            setting.AjaxControlID = "freeUOM";
            this.__BuildControl__control36(setting.UpdatedControls);
            return setting;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxUpdatedControl __BuildControl__control40() {
            AjaxUpdatedControl control = new AjaxUpdatedControl();
            control.ControlID = "available";
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control39(AjaxUpdatedControlsCollection __ctrl) {
            AjaxUpdatedControl control = this.__BuildControl__control40();
            __ctrl.Add(control);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private AjaxSetting __BuildControl__control38() {
            // Third pairing: "availableUOM" triggers an update of "available".
            AjaxSetting setting = new AjaxSetting();
            setting.AjaxControlID = "availableUOM";
            this.__BuildControl__control39(setting.UpdatedControls);
            return setting;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControl__control31(AjaxSettingsCollection __ctrl) {
            AjaxSetting setting = this.__BuildControl__control32();
            __ctrl.Add(setting);
            AjaxSetting setting2 = this.__BuildControl__control35();
            __ctrl.Add(setting2);
            AjaxSetting setting3 = this.__BuildControl__control38();
            __ctrl.Add(setting3);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private RadAjaxManager __BuildControlRadAjaxManager1() {
            RadAjaxManager manager = new RadAjaxManager();
            this.RadAjaxManager1 = manager;
            ((Control)manager).TemplateControl = this;
            ((Control)manager).ApplyStyleSheetSkin(this.Page);
            ((Control)manager).ID = "RadAjaxManager1";
            this.__BuildControl__control31(manager.AjaxSettings);
            object[] parameters = new object[] { manager, null, 6963, 742, false };
            this.__PageInspector_SetTraceData(parameters);
            return manager;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private LiteralControl __BuildControl__control41() {
            // Trailing line break after the AJAX manager, the last child of the content region.
            LiteralControl control = new LiteralControl("\r\n");
            control.TemplateControl = this;
            object[] parameters = new object[] { control, null, 7705, 2, true };
            this.__PageInspector_SetTraceData(parameters);
            return control;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControlContent2(Control __ctrl) {
            LiteralControl control = this.__BuildControl__control2();
            // AddParsedSubObject is the same entry point the markup parser uses; for a plain
            // container it adds the object to its child controls.
            IParserAccessor accessor = __ctrl;
            accessor.AddParsedSubObject(control);
            DropDownList list = this.__BuildControlsnmpVersion();
            accessor.AddParsedSubObject(list);
            LiteralControl control2 = this.__BuildControl__control7();
            accessor.AddParsedSubObject(control2);
            TextBox box = this.__BuildControlsnmpAgent();
            accessor.AddParsedSubObject(box);
            LiteralControl control3 = this.__BuildControl__control8();
            accessor.AddParsedSubObject(control3);
            TextBox box2 = this.__BuildControlsnmpOID();
            accessor.AddParsedSubObject(box2);
            LiteralControl control4 = this.__BuildControl__control9();
            accessor.AddParsedSubObject(control4);
            DropDownList list2 = this.__BuildControlsnmpDataType();
            accessor.AddParsedSubObject(list2);
            LiteralControl control5 = this.__BuildControl__control14();
            accessor.AddParsedSubObject(control5);
            TextBox box3 = this.__BuildControlsnmpCommunity();
            accessor.AddParsedSubObject(box3);
            LiteralControl control6 = this.__BuildControl__control15();
            accessor.AddParsedSubObject(control6);
            TextBox box4 = this.__BuildControlsnmpUser();
            accessor.AddParsedSubObject(box4);
            LiteralControl control7 = this.__BuildControl__control16();
            accessor.AddParsedSubObject(control7);
            TextBox box5 = this.__BuildControlsnmpPassword();
            accessor.AddParsedSubObject(box5);
            LiteralControl control8 = this.__BuildControl__control17();
            accessor.AddParsedSubObject(control8);
            DropDownList list3 = this.__BuildControlsnmpAuthType();
            accessor.AddParsedSubObject(list3);
            LiteralControl control9 = this.__BuildControl__control21();
            accessor.AddParsedSubObject(control9);
            DropDownList list4 = this.__BuildControlsnmpCheckOperand();
            accessor.AddParsedSubObject(list4);
            LiteralControl control10 = this.__BuildControl__control26();
            accessor.AddParsedSubObject(control10);
            TextBox box6 = this.__BuildControlsnmpCheckValue();
            accessor.AddParsedSubObject(box6);
            LiteralControl control11 = this.__BuildControl__control27();
            accessor.AddParsedSubObject(control11);
            CheckBox box7 = this.__BuildControlsnmpCheckActive();
            accessor.AddParsedSubObject(box7);
            LiteralControl control12 = this.__BuildControl__control28();
            accessor.AddParsedSubObject(control12);
            Button button = this.__BuildControlbtnOK();
            accessor.AddParsedSubObject(button);
            LiteralControl control13 = this.__BuildControl__control29();
            accessor.AddParsedSubObject(control13);
            Button button2 = this.__BuildControlbtnCancel();
            accessor.AddParsedSubObject(button2);
            LiteralControl control14 = this.__BuildControl__control30();
            accessor.AddParsedSubObject(control14);
            // The AJAX manager is added after the closing markup of the form, outside the layout
            // table.
            RadAjaxManager manager = this.__BuildControlRadAjaxManager1();
            accessor.AddParsedSubObject(manager);
            LiteralControl control15 = this.__BuildControl__control41();
            accessor.AddParsedSubObject(control15);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControlTree(watch_configuration_settingssnmp_aspx __ctrl) {
            __ctrl.MasterPageFile = "~/WebWatchBot.master";
            __ctrl.Title = "WebWatchBot Online - SNMP Settings";
            // Runs the culture hook before the content template is registered, so the request
            // culture is in place before any content control is created.
            this.InitializeCulture();
            // The builder delegate is stored, not run: __BuildControlContent2 runs later, when the
            // master page instantiates this template into the placeholder whose ID matches this
            // key, so the key must match a placeholder in the master page.
            this.AddContentTemplate("ContentPlaceHolder2", new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControlContent2)));
            IParserAccessor accessor = __ctrl;
            // Whitespace between the page directives and the content block, added directly to the
            // page rather than to the content region.
            accessor.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetTypeHashCode() => -1327397434;

        [System.Diagnostics.DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
