/*
 * Checks the site's entry points through WebSession: logging in as admin or as a new user of a
 * given role, and the tab links the master page renders per role. It also covers the tab and
 * logout postbacks, registration and password mails, the profile form and the error pages. Tabs
 * pulls the text of every link whose class begins with tab, in page order, so role checks compare
 * whole ordered lists. Mail checks search the files of the run's mail folder for the user's
 * address.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>The site's start: log in and out, the master page's tabs, and the member pages.</summary>
    public class SiteTests
    {
        private static string[] Tabs(string html)
        {
            // Link text is captured only when it holds no nested tag.
            return Regex.Matches(html, "<a[^>]*class=\"tab[^\"]*\"[^>]*>([^<]*)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void AdministratorLogsInAndSeesAllTabs()
        {
            var session = WebSession.Admin();
            Assert.DoesNotContain("Login.aspx", session.Url.AbsolutePath);
            session.Get("/MemberPages/Members.aspx");
            Assert.Contains("Welcome Member!", session.Html);
            Assert.Matches("View Profile for <span[^>]*>admin</span>", session.Html);
            // The administrator is expected to see four tabs in this order.
            Assert.Equal(new[] { "Explorer", "Reports", "Status", "User Administration" }, Tabs(session.Html));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndAnonymousUsersGoToLogin()
        {
            var session = new WebSession();
            session.LogIn("admin", "wrong");
            Assert.EndsWith("/Login.aspx", session.Url.AbsolutePath);
            session.Get("/MemberPages/Members.aspx");
            Assert.EndsWith("/Login.aspx", session.Url.AbsolutePath);
        }

        [Fact]
        public void ViewersAndUsersSeeFewerTabs()
        {
            var viewer = new WebSession();
            // NewUser creates a user in the role given and returns the name; such users log in
            // with secret1.
            viewer.LogIn(WebSession.NewUser("Viewers"), "secret1");
            viewer.Get("/MemberPages/Members.aspx");
            Assert.Equal(new[] { "Reports", "Status" }, Tabs(viewer.Html));
            var user = new WebSession();
            user.LogIn(WebSession.NewUser("Users"), "secret1");
            user.Get("/MemberPages/Members.aspx");
            Assert.Equal(new[] { "Explorer", "Reports", "Status" }, Tabs(user.Html));
        }

        [Fact]
        public void TabClickRedirectsAndLogOutEnds()
        {
            var session = WebSession.Admin();
            session.Get("/MemberPages/Members.aspx");
            // The postback for tab 2 appears with quotes either HTML-encoded or plain; only one
            // alternative matches, so joining both groups yields the target. Tab 2 is Status in
            // the admin list, hence Status/Default.aspx.
            Match tab = Regex.Match(session.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;2&#39;\\)|__doPostBack\\('([^']*)','2'\\)");
            session.PostBack(tab.Groups[1].Value + tab.Groups[2].Value, "2");
            Assert.EndsWith("/Status/Default.aspx", session.Url.AbsolutePath);
            session.Get("/MemberPages/Members.aspx");
            // The logout control is found by LoginStatus1 in its postback target and posted with
            // an empty argument; afterwards a member page must redirect to Login.aspx.
            string logout = Regex.Match(session.Html, "__doPostBack\\((?:&#39;|')([^'&]*LoginStatus1[^'&]*)").Groups[1].Value;
            session.PostBack(logout, "");
            session.Get("/MemberPages/Members.aspx");
            Assert.EndsWith("/Login.aspx", session.Url.AbsolutePath);
        }

        [Fact]
        public void RegisteringGivesTheDefaultRoleAndNeedsApproval()
        {
            // Registering the name mismatch with the password other12 must create no aspnet_Users
            // row.
            WebSession.Register("mismatch", "other12");
            Assert.Null(WebSession.Sql("SELECT UserId FROM aspnet_Users WHERE UserName = 'mismatch'"));

            string name = "r" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var session = WebSession.Register(name);
            Assert.Contains("needs to be approved", session.Html);
            Assert.Equal("Unapproved", WebSession.Role(name));
            Assert.Equal(false, WebSession.Member("IsApproved", name));
            // A mail to the new user's address must be among the files in the run's mail folder.
            Assert.Contains(Directory.GetFiles(WebSession.RunFolder("mail")), f => File.ReadAllText(f).Contains(name + "@example.com"));
        }

        [Fact]
        public void RecoverPasswordMailsThePassword()
        {
            string name = WebSession.NewUser("Users");
            var session = new WebSession();
            session.Get("/RecoverPassword.aspx");
            session.Submit(session.Field("SubmitButton"), session.Field("UserName"), name);
            Assert.Contains("Your password has been sent", session.Html);
            // The recovery mail must carry both the address and the password secret1.
            Assert.Contains(Directory.GetFiles(WebSession.RunFolder("mail")), f => File.ReadAllText(f).Contains(name + "@example.com") && File.ReadAllText(f).Contains("secret1"));
        }

        [Fact]
        public void ProfileShowsAndSavesTheEmail()
        {
            string name = WebSession.NewUser("Users");
            var session = new WebSession();
            session.LogIn(name, "secret1");
            session.Get("/MemberPages/Profile.aspx");
            Assert.Contains(name + "@example.com", session.Html);
            Assert.Contains(">Users<", session.Html);
            session.Submit(session.Field("btnUpdate"), session.Field("Email"), "new@example.com");
            Assert.Equal("new@example.com", WebSession.Member("Email", name));
        }

        [Fact]
        public void ErrorPagesArriveWhole()
        {
            var session = new WebSession();
            session.Get("/Errors/DatabaseOffline.html");
            // The static page must come back exactly as the file in Web/Errors under the harness
            // root.
            Assert.Equal(File.ReadAllText(Path.Combine(Harness.Root, "Web", "Errors", "DatabaseOffline.html")), session.Html);
            session.Get("/Errors/SiteOffline.aspx");
            Assert.EndsWith("Please try again later, or contact your system administrator.</p></body></html>", session.Html.TrimEnd());
        }
    }
}
