/*
 * Builds the control tree for a user sign-up page at run time and serves it as an HTTP handler.
 * FrameworkInitialize calls __BuildControlTree, which sets the master page and title and registers
 * __BuildControlContent1 as the content for the placeholder "ContentPlaceHolder2". When that
 * content is instantiated, it adds a heading, a CreateUserWizard and a closing literal. The wizard
 * gets two steps: a sign-up step whose deferred template builds six labelled input rows with
 * validators, and a completion step with an approval label and a Continue button. Every builder
 * hands its control to __PageInspector_SetTraceData, which does nothing unless a tracing helper
 * was found when the class was loaded. The dependency list is built once per application domain by
 * the first constructor and then shared by every instance through static fields.
 */
namespace ASP
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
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
    
    
    /// <summary>
    /// Page class for the sign-up form. It inherits from MemberPages_Register, which supplies the
    /// CreateUserWizard1 field and the CreateUserWizard1_CreatedUser handler used below, and it
    /// implements IHttpHandler so the runtime can pass it a request directly. Apart from the
    /// constructor, every member here either builds controls, forwards a call to the base class, or
    /// supports the optional trace hook.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class user_management_register_aspx : global::MemberPages_Register, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by all instances of the page. It stays false until the first
        /// constructor has stored the wrapped dependency list, and later constructors skip that
        /// work once it is true.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Static holder for the wrapped dependency list built in the constructor.
        /// FrameworkInitialize reads it on every request, so its value depends on the constructor
        /// having run at least once; it is null before that.
        /// </summary>
        private static object __fileDependencies;
        
        [DebuggerNonUserCodeAttribute()]
        public user_management_register_aspx() {
            // The app-relative path is set first because this page resolves "~" URLs, such as the
            // continue destination and the master page path, against it.
            this.AppRelativeVirtualPath = "~/User_Management/Register.aspx";
            // Only the first instance in the application domain enters this block; every later
            // instance reuses the static result.
            if ((user_management_register_aspx.__initialized == false)) {
                string[] dependencies;
                // The array length has to match the four assignments below it. Adding a fifth path
                // without enlarging the array throws IndexOutOfRangeException on the first
                // request.
                dependencies = new string[4];
                // Lists the page markup, the master page, the master page's code file and this
                // page's code file.
                dependencies[0] = "~/User_Management/Register.aspx";
                dependencies[1] = "~/WebWatchBot.master";
                dependencies[2] = "~/WebWatchBot.master.cs";
                dependencies[3] = "~/User_Management/Register.aspx.cs";
                // The virtual paths are converted once into the wrapped form that
                // AddWrappedFileDependencies expects. Storing the result before setting the flag
                // guarantees that whenever the flag is true, the field already holds the list.
                user_management_register_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Marks the shared list as ready, so later constructors do not rebuild it.
                user_management_register_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30,000,000 comes to about 347 days
            // (30,000,000 / 86,400 ≈ 347.2). The assignment runs on every construction, not only
            // the first. The server applies this limit only when debug compilation is off.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the literal for the page heading and the opening paragraph tag, which becomes
        /// the first child of the content placeholder. Every literal and control builder below
        /// follows the same pattern. It creates the control and sets its properties, then fills a
        /// five-slot array: slot 0 holds the control, slot 1 stays null, slots 2 and 3 hold fixed
        /// integers, and slot 4 is true for plain literal text and false for server controls. The
        /// array is passed to the trace hook and the control is returned.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control2() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
    <h2>
        Register</h2>
    <p align=""center"">
        ");
            
            #line 1 "register.aspx"
            // Binds the literal to this page as its template control, so that any path resolution
            // it needs is done relative to this page.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            // The array must have exactly five elements because MethodInfo.Invoke passes it as the
            // helper's argument list. A different length makes the invocation throw a
            // TargetParameterCountException.
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 325;
            parameters[3] = 67;
            parameters[4] = true;
            // When no helper was found this call returns without doing anything, so the control
            // built here is the same whether or not tracing is available.
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Looks up a static method on an optional tracing helper type. Type.GetType with
        /// throwOnError false returns null instead of throwing when the assembly or type cannot be
        /// loaded, so a machine without the helper simply gets null. The only caller is the static
        /// field initializer at the end of the class, which runs once when the type is initialized.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            // The helper type is named by a full assembly-qualified name. If the installed
            // assembly does not match every part of that name, the lookup returns null and tracing
            // stays disabled. Case-insensitive matching is turned off by the last argument.
            global::System.Type @__PageInspectorTraceHelper = global::System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft" +
                    ".VisualStudio.Web.PageInspector.Tracing, Version=15.0.0.0, Culture=neutral, Pub" +
                    "licKeyToken=b03f5f7f11d50a3a", false, false);
            if (@__PageInspectorTraceHelper != null) {
                // GetMethod returns null when the type has no public method with that name, so the
                // cached MethodInfo can be null even though the type was found.
                return @__PageInspectorTraceHelper.GetMethod(helperName);
            }
            else {
                // A missing helper type gives null, which SetTraceData treats as "tracing off".
                return null;
            }
        }
        
        /// <summary>
        /// Sends one control and its four companion values to the cached helper method. Invoke is
        /// called with a null target, so the helper must be static. If the helper throws, the
        /// exception arrives wrapped in a TargetInvocationException and escapes from whichever
        /// builder called this method, stopping the control tree from being built.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            // The null check is what lets every builder call this method unconditionally.
            if ((__PageInspector_SetTraceDataMethod != null)) {
                __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Opens the sign-up table, writes its title row and opens the right-aligned cell that
        /// holds the first field label. This literal is the first child added by the sign-up step's
        /// template builder, __BuildControl__control5.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control6() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                        <table class=""wireFrame"" width=""60%"" align=""center"">
                            <tr>
                                <td align=""center"" colspan=""2"">
                                    Register - Sign Up for Your New Account</td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 28 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 680;
            parameters[3] = 438;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "User Name:". Unlike most literals here, it is not bound to a
        /// template control because it exists only to supply the text of the UserName label.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control8() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("User Name:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1194;
            parameters[3] = 10;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label for the user name field. Its text comes from the literal child added
        /// below, and AssociatedControlID ties it to the TextBox that __BuildControl__control10
        /// creates with the ID "UserName".
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control7() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 29 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 29 "register.aspx"
            // The page's style sheet skin is applied before any of the properties below are set,
            // so the values set in this method override the skin's values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 29 "register.aspx"
            // This ID must be unique within the step's template container, because that container
            // is the naming scope for the FindControl lookups used by the labels, validators and
            // wizard.
            @__ctrl.ID = "UserNameLabel";
            
            #line default
            #line hidden
            
            #line 30 "register.aspx"
            // At render time the label looks up "UserName" in its naming container and renders a
            // label element pointing at that control's client ID. If no control with that ID
            // exists when the label renders, rendering throws, so renaming the TextBox means
            // updating this value too.
            @__ctrl.AssociatedControlID = "UserName";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Label's handling of parsed children turns a literal into its Text property while it
            // has no child controls. The label therefore renders "User Name:" as its own text
            // rather than keeping a separate child literal.
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1118;
            parameters[3] = 98;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the label cell and opens the input cell of the user name row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control9() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 31 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1216;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the TextBox for the user name. CreateUserWizard reads the new account name from
        /// the control with the ID "UserName" in its sign-up template and throws if that control is
        /// missing, so this ID cannot be changed on its own.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control10() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 31 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 31 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 33 "register.aspx"
            // The exact ID is the link used by the label, the required-field validator and the
            // wizard.
            @__ctrl.ID = "UserName";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1318;
            parameters[3] = 56;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace literal that separates the user name TextBox from its validator in the
        /// rendered output.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control11() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 34 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1374;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the "*" text shown next to the user name field when its validator fails.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control13() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1654;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the user name. It fails when the trimmed value
        /// equals the validator's initial value, which is empty by default. For example, "   "
        /// trims to "" and fails, while " a " passes.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control12() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 35 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 35 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 35 "register.aspx"
            @__ctrl.ID = "UserNameRequired";
            
            #line default
            #line hidden
            
            #line 36 "register.aspx"
            // The target is resolved by ID within the same naming container. A name with no
            // matching control makes the validator throw when it checks its properties.
            @__ctrl.ControlToValidate = "UserName";
            
            #line default
            #line hidden
            
            #line 37 "register.aspx"
            // Because the "*" child becomes the validator's Text, the star is what appears inline.
            // This message is what a validation summary would list, and the tooltip shows the same
            // sentence when the pointer is over the star.
            @__ctrl.ErrorMessage = "User Name is required.";
            
            #line default
            #line hidden
            
            #line 38 "register.aspx"
            @__ctrl.ToolTip = "User Name is required.";
            
            #line default
            #line hidden
            
            #line 39 "register.aspx"
            // All validators in the form share this group string, which is also the wizard's ID.
            // They run together whenever a postback validates that group, and no other group
            // triggers them.
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control13();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // BaseValidator derives from Label, so the "*" literal becomes the validator's Text in
            // the same way "User Name:" became the label's text.
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1412;
            parameters[3] = 272;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the user name row and opens the label cell of the password row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control14() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 42 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1684;
            parameters[3] = 218;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "Password:" that becomes the password label's Text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control16() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("Password:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1978;
            parameters[3] = 9;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the password field label and ties it to the TextBox with the ID "Password".
        /// Rendering depends on that ID being present in the same template.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control15() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 43 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 43 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 43 "register.aspx"
            @__ctrl.ID = "PasswordLabel";
            
            #line default
            #line hidden
            
            #line 44 "register.aspx"
            // If this value and the TextBox ID stop matching, rendering throws.
            @__ctrl.AssociatedControlID = "Password";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control16();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1902;
            parameters[3] = 97;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the password label cell and opens its input cell.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control17() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 45 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 1999;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the password TextBox. CreateUserWizard reads the new account's password from the
        /// control with this ID, and both the required validator and the compare validator point at
        /// it.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control18() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 45 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 45 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 47 "register.aspx"
            @__ctrl.ID = "Password";
            
            #line default
            #line hidden
            
            #line 48 "register.aspx"
            // In password mode the box renders as a password input and does not write its value
            // back after a postback. If any validator fails on the server, the user must type both
            // passwords again.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2101;
            parameters[3] = 76;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the password TextBox and its validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control19() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 49 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2177;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the star shown beside the password field when it is left empty.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control21() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2455;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the password. A whitespace-only password trims to
        /// empty and fails here before the wizard tries to create the account.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control20() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 50 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 50 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 50 "register.aspx"
            @__ctrl.ID = "PasswordRequired";
            
            #line default
            #line hidden
            
            #line 51 "register.aspx"
            // Must name the password TextBox's exact ID; a mismatch makes the validator throw
            // during its property check.
            @__ctrl.ControlToValidate = "Password";
            
            #line default
            #line hidden
            
            #line 52 "register.aspx"
            @__ctrl.ErrorMessage = "Password is required.";
            
            #line default
            #line hidden
            
            #line 53 "register.aspx"
            @__ctrl.ToolTip = "Password is required.";
            
            #line default
            #line hidden
            
            #line 54 "register.aspx"
            // Uses the shared group so this check runs whenever the other sign-up validators run.
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2215;
            parameters[3] = 270;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the password row and opens the label cell of the confirmation row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control22() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 57 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2485;
            parameters[3] = 218;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "Confirm Password:" used as the confirmation label's Text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control24() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("Confirm Password:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2793;
            parameters[3] = 17;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirmation label and ties it to the TextBox with the ID "ConfirmPassword".
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control23() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 58 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 58 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 58 "register.aspx"
            @__ctrl.ID = "ConfirmPasswordLabel";
            
            #line default
            #line hidden
            
            #line 59 "register.aspx"
            @__ctrl.AssociatedControlID = "ConfirmPassword";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control24();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2703;
            parameters[3] = 119;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the confirmation label cell and opens its input cell.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control25() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 60 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2822;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirmation TextBox. It is the control that both the confirmation
        /// required-field validator and the compare validator check.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control26() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 60 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 60 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 62 "register.aspx"
            @__ctrl.ID = "ConfirmPassword";
            
            #line default
            #line hidden
            
            #line 63 "register.aspx"
            // Also in password mode, so it too comes back empty after any failed postback.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 2924;
            parameters[3] = 83;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the confirmation TextBox and its validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control27() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 64 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3007;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the star shown beside the confirmation field when it is empty.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control29() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3356;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the confirmation. It is needed alongside the compare
        /// check because CompareValidator treats an empty input as valid. Password "abc" with an
        /// empty confirmation would pass the compare check, so this validator is the one that
        /// fails.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control28() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 65 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 65 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 65 "register.aspx"
            @__ctrl.ID = "ConfirmPasswordRequired";
            
            #line default
            #line hidden
            
            #line 66 "register.aspx"
            // Points at the confirmation TextBox by ID within the same naming container.
            @__ctrl.ControlToValidate = "ConfirmPassword";
            
            #line default
            #line hidden
            
            #line 67 "register.aspx"
            @__ctrl.ErrorMessage = "Confirm Password is required.";
            
            #line default
            #line hidden
            
            #line 68 "register.aspx"
            @__ctrl.ToolTip = "Confirm Password is required.";
            
            #line default
            #line hidden
            
            #line 69 "register.aspx"
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control29();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3045;
            parameters[3] = 341;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the confirmation row and opens the label cell of the e-mail row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control30() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 72 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3386;
            parameters[3] = 218;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "E-mail:" that becomes the e-mail label's Text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control32() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("E-mail:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3674;
            parameters[3] = 7;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the e-mail label and ties it to the TextBox with the ID "Email".
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control31() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 73 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 73 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 73 "register.aspx"
            @__ctrl.ID = "EmailLabel";
            
            #line default
            #line hidden
            
            #line 74 "register.aspx"
            @__ctrl.AssociatedControlID = "Email";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control32();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3604;
            parameters[3] = 89;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the e-mail label cell and opens its input cell.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control33() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 75 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3693;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the e-mail TextBox. CreateUserWizard reads the account's e-mail address from the
        /// control with this ID in its sign-up template.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control34() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 75 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 75 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 77 "register.aspx"
            @__ctrl.ID = "Email";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3795;
            parameters[3] = 53;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the e-mail TextBox and its validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control35() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 78 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3848;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the star shown beside the e-mail field when it is empty.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control37() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4116;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the e-mail address. It only checks for presence;
        /// nothing in this form checks the address format.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control36() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 79 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 79 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 79 "register.aspx"
            @__ctrl.ID = "EmailRequired";
            
            #line default
            #line hidden
            
            #line 80 "register.aspx"
            // Must match the e-mail TextBox ID exactly.
            @__ctrl.ControlToValidate = "Email";
            
            #line default
            #line hidden
            
            #line 81 "register.aspx"
            @__ctrl.ErrorMessage = "E-mail is required.";
            
            #line default
            #line hidden
            
            #line 82 "register.aspx"
            @__ctrl.ToolTip = "E-mail is required.";
            
            #line default
            #line hidden
            
            #line 83 "register.aspx"
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control37();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 3886;
            parameters[3] = 260;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the e-mail row and opens the label cell of the security question row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control38() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 86 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4146;
            parameters[3] = 218;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "Security Question:" used as the question label's Text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control40() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("Security Question:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4440;
            parameters[3] = 18;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the security question label and ties it to the TextBox with the ID "Question".
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control39() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 87 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 87 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 87 "register.aspx"
            @__ctrl.ID = "QuestionLabel";
            
            #line default
            #line hidden
            
            #line 88 "register.aspx"
            @__ctrl.AssociatedControlID = "Question";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control40();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4364;
            parameters[3] = 106;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the question label cell and opens its input cell.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control41() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 89 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4470;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the security question TextBox. CreateUserWizard reads the password question from
        /// the control with this ID when creating the user.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control42() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 89 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 89 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 91 "register.aspx"
            @__ctrl.ID = "Question";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4572;
            parameters[3] = 56;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the question TextBox and its validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control43() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 92 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4628;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the star shown beside the question field when it is empty.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control45() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4965;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the security question. It uses the same
        /// trimmed-empty rule as the other required checks.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control44() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 93 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 93 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 93 "register.aspx"
            @__ctrl.ID = "QuestionRequired";
            
            #line default
            #line hidden
            
            #line 94 "register.aspx"
            @__ctrl.ControlToValidate = "Question";
            
            #line default
            #line hidden
            
            #line 95 "register.aspx"
            @__ctrl.ErrorMessage = "Security question is required.";
            
            #line default
            #line hidden
            
            #line 96 "register.aspx"
            @__ctrl.ToolTip = "Security question is required.";
            
            #line default
            #line hidden
            
            #line 97 "register.aspx"
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control45();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4666;
            parameters[3] = 329;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the question row and opens the label cell of the security answer row.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control46() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""right"" class=""editLeftCol"">
                                    ");
            
            #line 100 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 4995;
            parameters[3] = 218;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the literal text "Security Answer:" used as the answer label's Text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control48() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("Security Answer:");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5285;
            parameters[3] = 16;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the security answer label and ties it to the TextBox with the ID "Answer".
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control47() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 101 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 101 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 101 "register.aspx"
            @__ctrl.ID = "AnswerLabel";
            
            #line default
            #line hidden
            
            #line 102 "register.aspx"
            @__ctrl.AssociatedControlID = "Answer";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control48();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5213;
            parameters[3] = 100;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the answer label cell and opens its input cell.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control49() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</td>
                                <td class=""editRightCol"">
                                    ");
            
            #line 103 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5313;
            parameters[3] = 102;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the security answer TextBox. CreateUserWizard reads the password answer from the
        /// control with this ID. Unlike the password boxes it uses the default single-line mode, so
        /// its value is kept across postbacks.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control50() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            
            #line 103 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 103 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 105 "register.aspx"
            @__ctrl.ID = "Answer";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5415;
            parameters[3] = 54;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Whitespace between the answer TextBox and its validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control51() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                    ");
            
            #line 106 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5469;
            parameters[3] = 38;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the star shown beside the answer field when it is empty.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control53() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl("*");
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5798;
            parameters[3] = 1;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required-field check for the security answer, the last of the six required
        /// checks in the sign-up template.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control52() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line 107 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 107 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 107 "register.aspx"
            @__ctrl.ID = "AnswerRequired";
            
            #line default
            #line hidden
            
            #line 108 "register.aspx"
            @__ctrl.ControlToValidate = "Answer";
            
            #line default
            #line hidden
            
            #line 109 "register.aspx"
            @__ctrl.ErrorMessage = "Security answer is required.";
            
            #line default
            #line hidden
            
            #line 110 "register.aspx"
            @__ctrl.ToolTip = "Security answer is required.";
            
            #line default
            #line hidden
            
            #line 111 "register.aspx"
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control53();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5507;
            parameters[3] = 321;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the answer row and opens a centred row spanning both columns, which holds the
        /// compare validator.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control54() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""center"" colspan=""2"">
                                    ");
            
            #line 114 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 5828;
            parameters[3] = 211;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the check that the two password entries are equal. With no operator or type set,
        /// CompareValidator uses its defaults, an equality test on strings. For example, "Secret1"
        /// against "secret1" fails because the comparison is case-sensitive.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CompareValidator __BuildControl__control55() {
            global::System.Web.UI.WebControls.CompareValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CompareValidator();
            
            #line 115 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 115 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 115 "register.aspx"
            @__ctrl.ID = "PasswordCompare";
            
            #line default
            #line hidden
            
            #line 116 "register.aspx"
            // The value of the Password TextBox is the reference the confirmation is compared
            // against.
            @__ctrl.ControlToCompare = "Password";
            
            #line default
            #line hidden
            
            #line 117 "register.aspx"
            // The confirmation is the checked side, so the error is tied to that field. Because
            // empty input is skipped, an empty confirmation is left to ConfirmPasswordRequired.
            @__ctrl.ControlToValidate = "ConfirmPassword";
            
            #line default
            #line hidden
            
            #line 118 "register.aspx"
            // With dynamic display the validator takes up no space in the layout until it fails,
            // so the row does not hold an empty gap.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
            #line default
            #line hidden
            
            #line 119 "register.aspx"
            // This validator has no "*" child, so its Text is empty and it shows this full message
            // inline when the two values differ.
            @__ctrl.ErrorMessage = "The Password and Confirmation Password must match.";
            
            #line default
            #line hidden
            
            #line 120 "register.aspx"
            // Shares the group with the required checks so all of them run on the same postback.
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6039;
            parameters[3] = 347;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Ends the compare row and opens a centred, red-coloured row for the account creation
        /// error text.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control56() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                            <tr>
                                <td align=""center"" colspan=""2"" style=""color: red"">
                                    ");
            
            #line 124 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6386;
            parameters[3] = 230;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Literal with the ID "ErrorMessage". CreateUserWizard looks for this ID in its
        /// sign-up template and writes its failure text there when account creation fails, for
        /// example when the user name is already taken.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControl__control57() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            
            #line 125 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 125 "register.aspx"
            @__ctrl.ID = "ErrorMessage";
            
            #line default
            #line hidden
            
            #line 126 "register.aspx"
            // With view state off, the error text is not carried into the next postback, so a
            // message from one failed attempt does not reappear after a later one.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6616;
            parameters[3] = 84;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the last row and the sign-up table.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control58() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                        </table>
                    ");
            
            #line 130 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6700;
            parameters[3] = 130;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sign-up step's content into the container the wizard passes in. It appends 41
        /// children in a fixed order: six rows of opening literal, label, cell literal, TextBox,
        /// whitespace literal and validator, then the compare row, the error row and the closing
        /// literal. The append order is the render order, so moving a call moves that piece of
        /// HTML. The method runs whenever the wizard instantiates the template, and each run
        /// creates fresh control instances.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            System.Web.UI.IParserAccessor @__parser;
            // The container is cast to IParserAccessor so that children go through the container's
            // own parsed-child handling rather than a plain Controls.Add.
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControl__control7();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = this.__BuildControl__control9();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.TextBox __ctrl4;
            __ctrl4 = this.__BuildControl__control10();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = this.__BuildControl__control11();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl5);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl6;
            __ctrl6 = this.__BuildControl__control12();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl6);
            global::System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = this.__BuildControl__control14();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl7);
            global::System.Web.UI.WebControls.Label __ctrl8;
            __ctrl8 = this.__BuildControl__control15();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl8);
            global::System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = this.__BuildControl__control17();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl9);
            global::System.Web.UI.WebControls.TextBox __ctrl10;
            __ctrl10 = this.__BuildControl__control18();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl10);
            global::System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = this.__BuildControl__control19();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl11);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl12;
            __ctrl12 = this.__BuildControl__control20();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl12);
            global::System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = this.__BuildControl__control22();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl13);
            global::System.Web.UI.WebControls.Label __ctrl14;
            __ctrl14 = this.__BuildControl__control23();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl14);
            global::System.Web.UI.LiteralControl __ctrl15;
            __ctrl15 = this.__BuildControl__control25();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl15);
            global::System.Web.UI.WebControls.TextBox __ctrl16;
            __ctrl16 = this.__BuildControl__control26();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl16);
            global::System.Web.UI.LiteralControl __ctrl17;
            __ctrl17 = this.__BuildControl__control27();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl17);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl18;
            __ctrl18 = this.__BuildControl__control28();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl18);
            global::System.Web.UI.LiteralControl __ctrl19;
            __ctrl19 = this.__BuildControl__control30();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl19);
            global::System.Web.UI.WebControls.Label __ctrl20;
            __ctrl20 = this.__BuildControl__control31();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl20);
            global::System.Web.UI.LiteralControl __ctrl21;
            __ctrl21 = this.__BuildControl__control33();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl21);
            global::System.Web.UI.WebControls.TextBox __ctrl22;
            __ctrl22 = this.__BuildControl__control34();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl22);
            global::System.Web.UI.LiteralControl __ctrl23;
            __ctrl23 = this.__BuildControl__control35();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl23);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl24;
            __ctrl24 = this.__BuildControl__control36();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl24);
            global::System.Web.UI.LiteralControl __ctrl25;
            __ctrl25 = this.__BuildControl__control38();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl25);
            global::System.Web.UI.WebControls.Label __ctrl26;
            __ctrl26 = this.__BuildControl__control39();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl26);
            global::System.Web.UI.LiteralControl __ctrl27;
            __ctrl27 = this.__BuildControl__control41();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl27);
            global::System.Web.UI.WebControls.TextBox __ctrl28;
            __ctrl28 = this.__BuildControl__control42();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl28);
            global::System.Web.UI.LiteralControl __ctrl29;
            __ctrl29 = this.__BuildControl__control43();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl29);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl30;
            __ctrl30 = this.__BuildControl__control44();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl30);
            global::System.Web.UI.LiteralControl __ctrl31;
            __ctrl31 = this.__BuildControl__control46();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl31);
            global::System.Web.UI.WebControls.Label __ctrl32;
            __ctrl32 = this.__BuildControl__control47();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl32);
            global::System.Web.UI.LiteralControl __ctrl33;
            __ctrl33 = this.__BuildControl__control49();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl33);
            global::System.Web.UI.WebControls.TextBox __ctrl34;
            __ctrl34 = this.__BuildControl__control50();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl34);
            global::System.Web.UI.LiteralControl __ctrl35;
            __ctrl35 = this.__BuildControl__control51();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl35);
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl36;
            __ctrl36 = this.__BuildControl__control52();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl36);
            global::System.Web.UI.LiteralControl __ctrl37;
            __ctrl37 = this.__BuildControl__control54();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl37);
            global::System.Web.UI.WebControls.CompareValidator __ctrl38;
            __ctrl38 = this.__BuildControl__control55();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl38);
            global::System.Web.UI.LiteralControl __ctrl39;
            __ctrl39 = this.__BuildControl__control56();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl39);
            global::System.Web.UI.WebControls.Literal __ctrl40;
            __ctrl40 = this.__BuildControl__control57();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl40);
            global::System.Web.UI.LiteralControl __ctrl41;
            __ctrl41 = this.__BuildControl__control58();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl41);
        }
        
        /// <summary>
        /// Creates the sign-up wizard step. It sets no ID and no template control; its content is
        /// supplied through the deferred template assigned below.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CreateUserWizardStep __BuildControl__control4() {
            global::System.Web.UI.WebControls.CreateUserWizardStep @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CreateUserWizardStep();
            
            #line 23 "register.aspx"
            // The skin is applied to the step before its template is assigned.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 25 "register.aspx"
            // Assigning the template does not build any controls yet. The wizard calls
            // __BuildControl__control5 later with its own container, so the TextBoxes exist only
            // after that call. Lookups such as the wizard's search for "UserName" depend on it
            // having happened.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 600;
            parameters[3] = 6293;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the completion table with its "Complete" heading and an h4 element that wraps the
        /// approval label.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control61() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                        <table border=""0"" style=""font-size: 100%; width: 60%"">
                            <tr>
                                <td align=""center"" colspan=""2"">
                                    <H3>Complete</H3></td>
                            </tr>
                            <tr>
                                <td>
                                    <h4>");
            
            #line 136 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6989;
            parameters[3] = 388;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds an empty label with the ID "lblApproval" inside the completion step. Nothing in
        /// this class sets its Text, so it renders empty unless its text is assigned after the
        /// completion template has been built.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControl__control62() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 138 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 138 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 138 "register.aspx"
            @__ctrl.ID = "lblApproval";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 7377;
            parameters[3] = 55;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the approval cell and opens a right-aligned row for the Continue button.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control63() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"</h4></td>
                            </tr>
                            <tr>
                                <td align=""right"" colspan=""2"">
                                    ");
            
            #line 139 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 7432;
            parameters[3] = 181;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Continue button of the completion step.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControl__control64() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            
            #line 140 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            #line 140 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 140 "register.aspx"
            @__ctrl.ID = "ContinueButton";
            
            #line default
            #line hidden
            
            #line 141 "register.aspx"
            // Turning validation off lets the button post back even though the sign-up validators,
            // which share its group, are no longer on screen.
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 142 "register.aspx"
            // The command name "Continue" bubbles up to CreateUserWizard, which handles it by
            // redirecting to its ContinueDestinationPageUrl. A different command name would not
            // trigger that redirect.
            @__ctrl.CommandName = "Continue";
            
            #line default
            #line hidden
            
            #line 143 "register.aspx"
            @__ctrl.Text = "Continue";
            
            #line default
            #line hidden
            
            #line 144 "register.aspx"
            @__ctrl.ValidationGroup = "CreateUserWizard1";
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 7613;
            parameters[3] = 190;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the completion table.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control65() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
                                </td>
                            </tr>
                        </table>
                    ");
            
            #line 148 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 7803;
            parameters[3] = 130;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the completion step's content into the container the wizard passes in: the
        /// heading literal, the approval label, the button-row literal, the Continue button and the
        /// closing literal, in that render order. Like the sign-up template, it runs each time the
        /// template is instantiated.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control60(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control61();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControl__control62();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = this.__BuildControl__control63();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl3);
            global::System.Web.UI.WebControls.Button __ctrl4;
            __ctrl4 = this.__BuildControl__control64();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl4);
            global::System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = this.__BuildControl__control65();
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl5);
        }
        
        /// <summary>
        /// Creates the completion wizard step, the one the wizard shows after the user has been
        /// created.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CompleteWizardStep __BuildControl__control59() {
            global::System.Web.UI.WebControls.CompleteWizardStep @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CompleteWizardStep();
            
            #line 133 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 134 "register.aspx"
            // The deferred template means the approval label and Continue button exist only after
            // the wizard instantiates this step's content.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control60));
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 6911;
            parameters[3] = 1083;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the wizard's step collection. The order matters: the sign-up step is added first,
        /// so it is the step shown initially, and the completion step follows it, so it is the step
        /// the wizard moves to after successful creation.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.WebControls.WizardStepCollection __ctrl) {
            global::System.Web.UI.WebControls.CreateUserWizardStep __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.WebControls.CompleteWizardStep __ctrl2;
            __ctrl2 = this.__BuildControl__control59();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the CreateUserWizard that holds both steps and is the second child of the content
        /// placeholder.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CreateUserWizard __BuildControlCreateUserWizard1() {
            global::System.Web.UI.WebControls.CreateUserWizard @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CreateUserWizard();
            
            #line 21 "register.aspx"
            // Stores the wizard in the inherited CreateUserWizard1 field before any other setup,
            // so the base class's code can reach it through that field.
            this.CreateUserWizard1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 22 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 23 "register.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 23 "register.aspx"
            // This ID is the same string every validator uses as its validation group.
            @__ctrl.ID = "CreateUserWizard1";
            
            #line default
            #line hidden
            
            #line 23 "register.aspx"
            // "~" resolves against the application root, so the Continue command sends the user to
            // the site's Default.aspx.
            @__ctrl.ContinueDestinationPageUrl = "~/Default.aspx";
            
            #line default
            #line hidden
            
            #line 23 "register.aspx"
            // The wizard is set to fill the full width of its parent, while the inner tables set
            // their own 60% widths.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            
            #line default
            #line hidden
            // Both steps are added before the CreatedUser handler is attached. That handler is an
            // inherited member and runs after the membership system has created the new user.
            this.__BuildControl__control3(@__ctrl.WizardSteps);
            
            #line 23 "register.aspx"
            ((System.Web.UI.WebControls.CreateUserWizard)(@__ctrl)).CreatedUser += new System.EventHandler(this.CreateUserWizard1_CreatedUser);
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 392;
            parameters[3] = 7663;
            parameters[4] = false;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Closes the paragraph opened by the heading literal; this is the last child of the
        /// content placeholder.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.LiteralControl __BuildControl__control66() {
            global::System.Web.UI.LiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.LiteralControl(@"
        &nbsp;</p>
");
            
            #line 155 "register.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            object[] parameters;
            parameters = new object[5];
            parameters[0] = @__ctrl;
            parameters[2] = 8055;
            parameters[3] = 22;
            parameters[4] = true;
            this.__PageInspector_SetTraceData(parameters);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the content for the master page's placeholder from three children: the heading,
        /// the wizard and the closing literal. It runs when the content template is instantiated,
        /// not when it is registered in __BuildControlTree, so the wizard and the CreateUserWizard1
        /// field are only set after that point.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.WebControls.CreateUserWizard __ctrl2;
            __ctrl2 = this.__BuildControlCreateUserWizard1();
            @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = this.__BuildControl__control66();
            @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl3);
        }
        
        /// <summary>
        /// Sets up the page itself. It sets the master page and title, runs culture initialization,
        /// and registers the deferred content template before adding a whitespace literal at the
        /// page level.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(user_management_register_aspx __ctrl) {
            
            #line 1 "register.aspx"
            // The master page is chosen during FrameworkInitialize, before PreInit. Code in the
            // base class can still change it during PreInit, but not after that.
            __ctrl.MasterPageFile = "~/WebWatchBot.master";
            
            #line default
            #line hidden
            
            #line 2 "register.aspx"
            // Page title passed to the head of the rendered document.
            __ctrl.Title = "WebWatchBot Online - Register";
            
            #line default
            #line hidden
            // Culture initialization runs before any content is built, so later culture-sensitive
            // formatting sees the culture chosen here.
            this.InitializeCulture();
            // The name must equal the ID of a ContentPlaceHolder in the master page; otherwise the
            // runtime reports that no placeholder matches the content when the master is applied.
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser;
            __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Adds the whitespace that follows the content block as a page-level literal.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, and only then is the control tree built on this instance.
            base.FrameworkInitialize();
            // Passes the page itself as the root so that the master page, title and content
            // template are set on this instance.
            this.__BuildControlTree(this);
            // Registers the dependency list that the first constructor stored; every request adds
            // the same shared object.
            this.AddWrappedFileDependencies(user_management_register_aspx.__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed value that the framework uses to identify this page's control hierarchy,
        /// for example when checking view state posted back to the page.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1108054975;
        }
        
        /// <summary>
        /// Forwards the request unchanged to the base Page, which runs the whole page lifecycle.
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        /// <summary>
        /// Runs once during type initialization and caches the helper's MethodInfo, or null.
        /// Because it is static, every instance and every call to __PageInspector_SetTraceData
        /// shares this single lookup.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
    }
}
