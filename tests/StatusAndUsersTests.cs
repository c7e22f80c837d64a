/*
 * End-to-end tests for the Status tab and the User Administration pages. They drive the site
 * through WebSession, seed rows with WebSession.Sql, and check both the returned HTML and the
 * stored data. Status tests point WatchStatus rows at report files written under Harness.TempDir,
 * open the Status page, and switch reports by clicking tree nodes. Click finds each node's
 * postback argument in the rendered markup. User tests create accounts with WebSession.NewUser,
 * pick a grid row with Select, and post tool bar or button actions. They then read membership and
 * role data back to confirm each change.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>The Status tab (status report files) and the User Administration tab and its pages.</summary>
    public class StatusAndUsersTests
    {
        /// <summary>
        /// Prefix on the names of controls in ContentPlaceHolder2. Posted field names and postback
        /// targets are built by putting it in front of a control ID.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder2$";

        /// <summary>Writes a status report file and returns its full path. WatchStatus keeps full paths for
        /// these (a full name does not depend on REPORTS_PATH, which other runs on this machine repoint).</summary>
        private static string Report(string text)
        {
            // Every report is named status.html. The test that writes both a master and a group
            // report expects both texts to survive, so the reports stay apart only through the
            // directory TempDir returns.
            string file = Path.Combine(Harness.TempDir(), "status.html");
            // The body carries class="status" so tests can check that the page shows the report
            // text without also copying the file's own body tag.
            File.WriteAllText(file, "<html><body class=\"status\">" + text + "</body></html>");
            return file;
        }

        /// <summary>
        /// Points the WatchStatus row of watch item 1 at a new report file. The tests expect this
        /// report to be shown when the Status page first opens and when Master Status Report is
        /// clicked.
        /// </summary>
        private static void MasterReport(string text)
        {
            WebSession.Sql("UPDATE WatchStatus SET SaveFilename = @p0 WHERE WatchItemId = 1", Report(text));
        }

        /// <summary>A visible watch group (its watch item and WatchGroup row) whose status report is file.</summary>
        private static string NewGroup(string file)
        {
            // A random suffix of eight hex digits keeps the name unique. The DisplayName lookup on
            // the next line then finds only this row, and the same name is the tree node text that
            // Click searches for.
            string name = "g" + Guid.NewGuid().ToString("N").Substring(0, 8);
            WebSession.Sql("INSERT INTO WatchItem (DisplayName, IsAWatchGroup) VALUES (@p0, 1)", name);
            object id = WebSession.Sql("SELECT Id FROM WatchItem WHERE DisplayName = @p0", name);
            // WatchStatus is filled by column position: the watch item id, then the report path.
            // The same id also keys the WatchGroup row.
            WebSession.Sql("INSERT INTO WatchGroup (WatchItemId, DisplayName) VALUES (@p0, @p1); INSERT INTO WatchStatus VALUES (@p0, @p2)", id, name, file);
            return name;
        }

        /// <summary>Clicks the tree node or tool bar button of control that shows text, posting fields with it.</summary>
        private static void Click(WebSession s, string control, string text, params string[] fields)
        {
            // Each node or button renders a script call that quotes the control name and an
            // argument, with HTML-encoded &#39; quotes. The pattern captures that argument from
            // the element whose text is exactly the given text; for a link ending in
            // treeManager&#39;,&#39;abc&#39;)...>Master Status Report<, it yields abc.
            Match m = Regex.Match(s.Html, Regex.Escape(P + control) + "&#39;,&#39;([^&]*)&#39;\\)[^>]*>" + Regex.Escape(text) + "<");
            // On failure the message names the control and text, so a missing node shows up as a
            // failed lookup rather than a later content mismatch.
            Assert.True(m.Success, control + ": " + text);
            s.PostBack(P + control, m.Groups[1].Value, fields);
        }

        /// <summary>The user list's selection after a click on the row of the user: the grid's hidden field and the row index.</summary>
        private static string[] Select(WebSession s, string name)
        {
            // Takes the value quoted as &#39;N&#39; in the row that holds the user's cell. It does
            // not cross a </tr>, so the index comes from that user's own row. If nothing matches,
            // Groups[1].Value is an empty string and that is posted instead.
            return new[] { P + "gridUserList", Regex.Match(s.Html, "value=&#39;(\\d+)&#39;(?:(?!</tr>).)*?>" + name + "<", RegexOptions.Singleline).Groups[1].Value };
        }

        [Fact]
        public void StatusShowsTheMasterReportAndAGroupReport()
        {
            MasterReport("Master report text");
            string group = NewGroup(Report("Group report text"));
            var s = WebSession.Admin();
            s.Get("/Status/Default.aspx");
            Assert.Contains("Master report text", s.Html);
            // Checks that the report is embedded without its own html wrapper.
            Assert.DoesNotContain("<body class=\"status\">", s.Html);
            Click(s, "treeManager", group);
            Assert.Contains("Group report text", s.Html);
            // Only one report is shown at a time: the group click replaces the master text.
            Assert.DoesNotContain("Master report text", s.Html);
        }

        [Fact]
        public void StatusShowsTheErrorWhenTheReportFileIsMissing()
        {
            // This path names a file that is never written, so loading it fails and the page shows
            // the error text instead.
            string group = NewGroup(Path.Combine(Harness.TempDir(), "missing.html"));
            var s = WebSession.Admin();
            s.Get("/Status/Default.aspx");
            Click(s, "treeManager", group);
            Assert.Contains("Cannot load status report: Error (", s.Html);
        }

        [Fact]
        public void MasterStatusReportIsShownAgainOnceClicked()
        {
            MasterReport("Master report text");
            string group = NewGroup(Report("Group report text"));
            var s = WebSession.Admin();
            s.Get("/Status/Default.aspx");
            Click(s, "treeManager", group);
            // After a group has been shown, clicking the master node brings its report back.
            Click(s, "treeManager", "Master Status Report");
            Assert.Contains("Master report text", s.Html);
            // A fresh GET in the same session shows the master report, so the page is not left on
            // the group.
            s.Get("/Status/Default.aspx");
            Assert.Contains("Master report text", s.Html);
            // Watch Groups is a tree node without a report. After clicking it and reloading, the
            // master report is still shown.
            Click(s, "treeManager", "Watch Groups");
            s.Get("/Status/Default.aspx");
            Assert.Contains("Master report text", s.Html);
        }

        [Fact]
        public void EditChangesTheSelectedUsersEmailApprovalAndRole()
        {
            string name = WebSession.NewUser();
            var s = WebSession.Admin();
            s.Get("/User_Administration/Default.aspx");
            Assert.Contains(">admin</td><td>Administrators</td>", s.Html);
            Assert.Contains(">" + name + "</td><td>Unapproved</td><td>" + name + "@example.com</td>", s.Html);
            // The pair from Select posts the grid's hidden field, so the tool bar click acts on
            // the chosen row.
            Click(s, "toolbarManager", "Edit User", Select(s, name));
            Assert.EndsWith("/UserEdit.aspx", s.Url.AbsolutePath);
            string viewers = WebSession.Sql("SELECT RoleId FROM aspnet_Roles WHERE RoleName = 'Viewers'").ToString();
            // UserType takes a role id, which is why the Viewers id is read from aspnet_Roles
            // first. IsApproved is posted as null, and the following asserts expect it to end up
            // false.
            s.Submit(P + "Submit", P + "Email", "changed@example.com", P + "IsApproved", null, P + "UserType", viewers);
            Assert.Equal("changed@example.com", WebSession.Member("Email", name));
            Assert.Equal(false, WebSession.Member("IsApproved", name));
            Assert.Equal("Viewers", WebSession.Role(name));
        }

        [Fact]
        public void UnlockFreesAUserLockedOutByWrongPasswords()
        {
            string name = WebSession.NewUser();
            // Three failed logins, each from a new session, lock the account. The edit page then
            // reports three failed attempts.
            for (int i = 0; i < 3; i++) new WebSession().LogIn(name, "wrong");
            var s = WebSession.Admin();
            // The edit page is opened directly by the user's id, read from aspnet_Users.
            s.Get("/User_Administration/UserEdit.aspx?userId=" + WebSession.Sql("SELECT UserId FROM aspnet_Users WHERE UserName = @p0", name));
            Assert.Contains("Locked out (3 failed attempts)", s.Html);
            s.Submit(P + "UnlockUser");
            Assert.Contains("The user account has been unlocked.", s.Html);
            Assert.Equal(false, WebSession.Member("IsLockedOut", name));
            var user = new WebSession();
            // secret1 is the password the test expects NewUser to have set; logging in with it
            // succeeds only once the account is unlocked.
            user.LogIn(name, "secret1");
            // A login that failed would leave the session on Login.aspx.
            Assert.DoesNotContain("Login.aspx", user.Url.AbsolutePath);
        }

        [Fact]
        public void DeleteRemovesTheSelectedUser()
        {
            string name = WebSession.NewUser();
            var s = WebSession.Admin();
            s.Get("/User_Administration/Default.aspx");
            Click(s, "toolbarManager", "Delete User", Select(s, name));
            Assert.Contains("Are you sure you want to delete the user " + name + "?", s.Html);
            // Confirming with Yes deletes the user, so the lookup returns null, and the page goes
            // back to the user list.
            s.Submit(P + "btnYes");
            Assert.Null(WebSession.Sql("SELECT UserId FROM aspnet_Users WHERE UserName = @p0", name));
            Assert.EndsWith("/User_Administration/Default.aspx", s.Url.AbsolutePath);
        }

        [Fact]
        public void AdminCannotBeDeleted()
        {
            var s = WebSession.Admin();
            // The delete page is requested directly for admin. It has to refuse and render no Yes
            // button.
            s.Get("/User_Administration/UserDelete.aspx?username=admin");
            Assert.Contains("You may not delete the <b>admin</b> user.", s.Html);
            Assert.DoesNotContain(P + "btnYes", s.Html);
        }
    }
}
