/*
 * Builds the whole page shell of a master page when the page framework initializes it: a head with
 * meta, stylesheet and icon links, then a form with a header row, login controls, a four-tab
 * navigation strip, the area that content pages fill, an error label and a footer.
 * FrameworkInitialize calls BuildControlTree, which appends literal markup and control subtrees to
 * the page one after another, so the order of the AddLiteral and AddChild calls is the order of
 * the rendered HTML. Each server control is created, skinned, given its ID and stored in a member
 * before it is added. The content area takes its template from ContentTemplates under the key
 * "ContentPlaceHolder2" and falls back to plain whitespace.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class WebWatchBot : System.Web.UI.MasterPage
{
}

namespace ASP
{
    /// <summary>
    /// Master page class that builds its control tree in code; it adds a single template slot for
    /// the page content.
    /// </summary>
    public class webwatchbot_master : global::WebWatchBot
    {
        /// <summary>
        /// Template for the content area; BuildContentPlaceHolder overwrites it from
        /// ContentTemplates whenever that dictionary is not null, so a value set through the
        /// property only survives when ContentTemplates is null.
        /// </summary>
        private ITemplate _templateContentPlaceHolder2;

        /// <summary>
        /// Registers the master's virtual path and the name of its only content region, so content
        /// pages can target it.
        /// </summary>
        public webwatchbot_master()
        {
            this.AppRelativeVirtualPath = "~/WebWatchBot.master";
            ContentPlaceHolders.Add("contentplaceholder2");
        }

        /// <summary>
        /// Single means the template is instantiated once, and the container attribute gives
        /// MasterPage as the container type for binding expressions inside it.
        /// </summary>
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(MasterPage))]
        public virtual ITemplate Template_ContentPlaceHolder2
        {
            get { return _templateContentPlaceHolder2; }
            set { _templateContentPlaceHolder2 = value; }
        }

        /// <summary>
        /// The base call comes first, then the tree is built, so all child controls exist before
        /// the page lifecycle events reach them.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            BuildControlTree();
        }

        /// <summary>
        /// Goes through IParserAccessor rather than Controls.Add, so each parent handles parsed
        /// content its own way; a HyperLink, for example, turns a lone literal into its Text.
        /// </summary>
        private static void AddChild(Control parent, object child)
        {
            ((IParserAccessor)parent).AddParsedSubObject(child);
        }

        /// <summary>
        /// Returns the literal so callers can set further properties on it, as the logged-in
        /// template does.
        /// </summary>
        private static LiteralControl AddLiteral(Control parent, string text)
        {
            LiteralControl literal = new LiteralControl(text);
            AddChild(parent, literal);
            return literal;
        }

        /// <summary>
        /// The html open tag and the body tags are plain literals wrapped around the head and form
        /// controls; moving any call changes where that markup lands in the output.
        /// </summary>
        private void BuildControlTree()
        {
            AddLiteral(this, "\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n");
            AddChild(this, BuildHead());
            AddLiteral(this, "\r\n<body scroll=\"no\">\r\n");
            AddChild(this, BuildForm());
            AddLiteral(this, "\r\n\r\n</body>\r\n</html>\r\n\r\n\r\n\r\n");
        }

        /// <summary>
        /// Uses a "~" path for each stylesheet and the icon; the link control resolves it against
        /// the application root when it renders.
        /// </summary>
        private HtmlHead BuildHead()
        {
            HtmlHead head = new HtmlHead("head");

            HtmlMeta meta = new HtmlMeta();
            // Sends a compatibility header that asks the browser to use an older rendering mode.
            meta.HttpEquiv = "x-ua-compatible";
            meta.Content = "IE=EmulateIE7";
            AddChild(head, meta);

            HtmlLink defaultStyles = new HtmlLink();
            defaultStyles.Href = "~/styles/default.css";
            defaultStyles.Attributes["type"] = "text/css";
            defaultStyles.Attributes["rel"] = "stylesheet";
            AddChild(head, defaultStyles);

            HtmlLink gridStyles = new HtmlLink();
            gridStyles.Href = "~/styles/gridWatchList.css";
            gridStyles.Attributes["type"] = "text/css";
            gridStyles.Attributes["rel"] = "stylesheet";
            AddChild(head, gridStyles);

            HtmlLink icon = new HtmlLink();
            icon.Attributes["rel"] = "SHORTCUT ICON";
            icon.Href = "~/favicon.ico";
            AddChild(head, icon);

            // Inline style that lets text inside the panel bar wrap.
            AddLiteral(head, "\r\n        <style type=\"text/css\">   \r\n            .RadPanelBar   \r\n            {   \r\n                white-space: normal;   \r\n            }   \r\n        </style> \r\n");
            return head;
        }

        /// <summary>
        /// Literals and controls alternate here, and a literal often opens table or cell tags that
        /// a later literal closes, so the strings and the AddChild calls between them have to stay
        /// in this order.
        /// </summary>
        private HtmlForm BuildForm()
        {
            HtmlForm form = new HtmlForm();

            AddLiteral(form, "\r\n\t\t<table width=\"100%\" class=\"panel\" cellpadding=\"2\" cellspacing=\"2\" bgcolor=\"#eae6d3\" align=\"center\">\r\n\t\t\t<tr>\r\n\t\t\t\t<td width=\"100%\">\r\n\t\t\t\t\t<table width=\"100%\" bgcolor=\"white\">\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\r\n                            <td align=\"right\" bgColor=\"white\" valign=\"bottom\" nowrap><FONT color=\"#6699cc\" style=\"FONT-WEIGHT: bold; FONT-SIZE: 14pt; FONT-STYLE: normal; FONT-FAMILY: Arial, \r\n                            Helvetica, MS Sans Serif; FONT-VARIANT: normal\"><FONT size=\"+0\"><STRONG></STRONG></FONT></FONT></td>\r\n                            <td align=\"right\" bgcolor=\"white\" nowrap=\"nowrap\" valign=\"bottom\">\r\n                                &nbsp;");

            HyperLink homeLink = new HyperLink();
            HyperLink2 = homeLink;
            // Applying the page's stylesheet skin first lets the property values set on the next
            // lines override the skin.
            homeLink.ApplyStyleSheetSkin(this.Page);
            homeLink.ID = "HyperLink2";
            homeLink.ImageUrl = "~/images/icon32x32.gif";
            homeLink.NavigateUrl = "~/Default.aspx";
            // With no other children, this literal becomes the link's text, rendered next to the
            // icon image.
            AddLiteral(homeLink, "HyperLink");
            AddChild(form, homeLink);

            AddLiteral(form, "\r\n                            </td>\r\n\r\n\t\t\t\t\t\t\t<td width=\"30%\">&nbsp;<span style=\"font-size: 14pt\"><strong><span style=\"font-family: Arial\"><span\r\n                                    style=\"color: #6699cc\">");

            // No Text is set here, so the label renders empty unless something assigns it later.
            Label applicationName = new Label();
            lblApplicationName = applicationName;
            applicationName.ApplyStyleSheetSkin(this.Page);
            applicationName.ID = "lblApplicationName";
            AddChild(form, applicationName);

            AddLiteral(form, "</span><span\r\n                                        style=\"color: #6699cc\">&nbsp;</span></span></strong></span></td>\r\n\t\t\t\t\t\t\t<td align=\"left\" width=\"70%\">\r\n                                &nbsp;");

            AddChild(form, BuildSiteMapPath());

            AddLiteral(form, "\r\n\t\t\t\t\t\t\t<td align=\"right\" width=\"10%\" nowrap=\"noWrap\">\r\n\t\t\t\t\t\t\t<a id=\"Header1_lnkLogoff\" disabled=\"disabled\"></a>\r\n                                ");

            LoginView loginView = new LoginView();
            LoginView1 = loginView;
            loginView.ApplyStyleSheetSkin(this.Page);
            // The template is built only when the view shows the logged-in state; anonymous
            // visitors get no template and see nothing from this control.
            loginView.LoggedInTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildLoggedInTemplate));
            loginView.ID = "LoginView1";
            AddChild(form, loginView);

            AddLiteral(form, "\r\n                                &nbsp; &nbsp;\r\n                                ");

            LoginStatus loginStatus = new LoginStatus();
            LoginStatus1 = loginStatus;
            loginStatus.ApplyStyleSheetSkin(this.Page);
            loginStatus.ID = "LoginStatus1";
            // LoggingOut is raised before sign-out, and its arguments carry a Cancel flag the
            // handler can set.
            loginStatus.LoggingOut += new LoginCancelEventHandler(LoginStatus1_LoggingOut);
            AddChild(form, loginStatus);

            AddLiteral(form, "\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n            <tr>\r\n              <td>\r\n                   <div>\r\n                       <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\">\r\n                            <tr>\r\n                                <td valign=\"top\" colspan=\"2\">\r\n                                    ");

            AddChild(form, BuildNavigationTabs());

            AddLiteral(form, "\r\n                            </tr>\r\n                            <tr>\r\n                                <td align=\"center\" valign=\"top\" width=\"100%\" bgcolor=\"#fff9df\">\r\n                                    <table cellpadding=3 cellspacing=\"3\" width=\"100%\">\r\n                                        <tr>\r\n                                            <td style=\"height: 242px\" width=\"100%\" bgcolor=\"#fff9df\" valign=\"top\">\r\n                                                ");

            AddChild(form, BuildContentPlaceHolder());

            AddLiteral(form, "\r\n                                            </td>\r\n                                        </tr>                                   \r\n                                    </table>\r\n                                    <table>\r\n                                        <tr>\r\n                                            <td align=left>\r\n                                                ");

            // Small red monospace label for error text; it renders empty until its Text is set.
            Label errorMessage = new Label();
            ErrorMessage = errorMessage;
            errorMessage.ApplyStyleSheetSkin(this.Page);
            errorMessage.ID = "ErrorMessage";
            errorMessage.Font.Names = new string[] { "Courier New" };
            errorMessage.Font.Size = FontUnit.Small;
            errorMessage.ForeColor = System.Drawing.Color.Red;
            AddChild(form, errorMessage);

            AddLiteral(form, "\r\n                                            </td>\r\n                                        </tr>\r\n                                    </table>\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <table cellspacing=\"0\" cellpadding=\"0\" width=\"100%\"><tr><td align=\"right\">\r\n                            ");

            // "Label" is the footer's placeholder text until it is set somewhere else.
            Label footer = new Label();
            lblFooter = footer;
            footer.ApplyStyleSheetSkin(this.Page);
            footer.ID = "lblFooter";
            footer.Text = "Label";
            footer.Font.Size = FontUnit.Smaller;
            footer.ForeColor = System.Drawing.Color.Black;
            AddChild(form, footer);

            AddLiteral(form, "\r\n                            </td></tr></table>\r\n                    </div>\r\n                </td>\r\n            </tr>\r\n   \t\t</table>\r\n   ");

            return form;
        }

        /// <summary>
        /// Breadcrumb control, styled but hidden; with Visible false it renders nothing unless it
        /// is switched on later.
        /// </summary>
        private SiteMapPath BuildSiteMapPath()
        {
            SiteMapPath siteMapPath = new SiteMapPath();
            SiteMapPath1 = siteMapPath;
            siteMapPath.ApplyStyleSheetSkin(this.Page);
            siteMapPath.ID = "SiteMapPath1";
            siteMapPath.Font.Names = new string[] { "Verdana" };
            // Font size 0.8 em, relative to the surrounding text.
            siteMapPath.Font.Size = new FontUnit(new Unit(0.8, UnitType.Em));
            siteMapPath.PathSeparator = " : ";
            siteMapPath.Visible = false;

            siteMapPath.PathSeparatorStyle.Font.Bold = true;
            siteMapPath.PathSeparatorStyle.ForeColor = System.Drawing.Color.FromArgb(153, 0, 0);
            siteMapPath.CurrentNodeStyle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            siteMapPath.NodeStyle.Font.Bold = true;
            siteMapPath.NodeStyle.ForeColor = System.Drawing.Color.FromArgb(153, 0, 0);
            siteMapPath.RootNodeStyle.Font.Bold = true;
            siteMapPath.RootNodeStyle.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            return siteMapPath;
        }

        /// <summary>
        /// Builds the logged-in content inside the container the login view passes in: a profile
        /// link whose body reads "View Profile for " followed by the user name.
        /// </summary>
        private void BuildLoggedInTemplate(Control container)
        {
            LiteralControl leading = AddLiteral(container, "\r\n                                        ");
            // The literal points to this master as its TemplateControl, the control used to
            // resolve its template source directory.
            leading.TemplateControl = this;

            HyperLink profileLink = new HyperLink();
            profileLink.TemplateControl = this;
            profileLink.ApplyStyleSheetSkin(this.Page);
            profileLink.ID = "HyperLink1";
            profileLink.NavigateUrl = "~/MemberPages/Profile.aspx";
            // The link has no children yet, so this first literal becomes its Text; when the
            // LoginName is added next, that text moves into a literal child placed before it.
            AddLiteral(profileLink, "View Profile for ");

            LoginName loginName = new LoginName();
            loginName.ApplyStyleSheetSkin(this.Page);
            loginName.ID = "LoginName1";
            // "{0}" renders only the user name, with no extra wording.
            loginName.FormatString = "{0}";
            AddChild(profileLink, loginName);
            AddChild(container, profileLink);

            LiteralControl trailing = AddLiteral(container, "\r\n                                    ");
            trailing.TemplateControl = this;
        }

        /// <summary>
        /// Tab strip across the full width; with AutoPostBack on, a tab click posts the page back
        /// and raises TabClick, which is wired at the end.
        /// </summary>
        private Telerik.WebControls.RadTabStrip BuildNavigationTabs()
        {
            Telerik.WebControls.RadTabStrip tabStrip = new Telerik.WebControls.RadTabStrip();
            masterNavigationTab = tabStrip;
            tabStrip.ApplyStyleSheetSkin(this.Page);
            tabStrip.ID = "masterNavigationTab";
            tabStrip.Align = Telerik.WebControls.TabStripAlign.Left;
            tabStrip.Skin = "Office2007";
            tabStrip.Width = new Unit(100d, UnitType.Percentage);
            tabStrip.Orientation = Telerik.WebControls.RadTabStripOrientation.HorizontalTop;
            tabStrip.EnableViewState = true;
            tabStrip.AutoPostBack = true;

            // Tabs are stored in members and added in the order Explorer, Reports, Status, User
            // Administration.
            Tab1 = CreateTab("Tab1", "Explorer");
            tabStrip.Tabs.Add(Tab1);
            Tab2 = CreateTab("Tab2", "Reports");
            tabStrip.Tabs.Add(Tab2);
            Tab3 = CreateTab("Tab3", "Status");
            tabStrip.Tabs.Add(Tab3);
            Tab4 = CreateTab("Tab4", "User Administration");
            tabStrip.Tabs.Add(Tab4);

            tabStrip.TabClick += new Telerik.WebControls.TabStripEventHandler(RadTabStrip1_TabClick);
            return tabStrip;
        }

        /// <summary>
        /// Uses the caption as both the visible text and the PageViewID; for example, ("Tab4",
        /// "User Administration") gives a tab with ID Tab4 and PageViewID "User Administration".
        /// </summary>
        private Telerik.WebControls.Tab CreateTab(string id, string caption)
        {
            Telerik.WebControls.Tab tab = new Telerik.WebControls.Tab();
            tab.ApplyStyleSheetSkin(this.Page);
            tab.ID = id;
            tab.PageViewID = caption;
            tab.Text = caption;
            return tab;
        }

        /// <summary>
        /// Fills the content area from the template supplied for it; a content page with no content
        /// for this region yields a null lookup, and the area then holds only whitespace.
        /// </summary>
        private ContentPlaceHolder BuildContentPlaceHolder()
        {
            ContentPlaceHolder placeHolder = new ContentPlaceHolder();
            ContentPlaceHolder2 = placeHolder;
            placeHolder.ID = "ContentPlaceHolder2";
            if (ContentTemplates != null)
            {
                _templateContentPlaceHolder2 = (ITemplate)ContentTemplates["ContentPlaceHolder2"];
            }
            if (_templateContentPlaceHolder2 != null)
            {
                // Instantiating the template puts the content page's controls inside this
                // placeholder, so they render at this point in the table.
                InstantiateInContentPlaceHolder(placeHolder, _templateContentPlaceHolder2);
            }
            else
            {
                AddLiteral(placeHolder, "\r\n                                                ");
            }
            return placeHolder;
        }
    }
}
