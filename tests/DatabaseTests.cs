using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Web.Configuration;
using System.Web.Security;
using PelvoTro;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>
    /// The database through the project's own code: PelvoTro.DBCore and ASP.NET's SQL membership and
    /// role providers, against the SQL Server stand-in that test.sh starts with a fresh database
    /// (connection string in WWB_TEST_SQL).
    /// </summary>
    public class DatabaseTests
    {
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("WWB_TEST_SQL")
            ?? "Server=127.0.0.1,14330;Database=WebWatchBot;User ID=sa;Password=webwatchbot;Pooling=false";

        static DBCore Open()
        {
            Util util = new Util { InMemoryLog = true, ShowErrorMessages = true, LogExceptions = true };
            util.InitalizeInMemoryLog();
            DBCore db = new DBCore(util, ConnectionString);
            Assert.True(db.Initialize(null), db.GetLastError());
            return db;
        }

        [Fact]
        public void ExecuteQueryWritesAndTheReaderTypesBitDatetimeAndText()
        {
            DBCore db = Open();
            Assert.True(db.ExecuteQuery("INSERT INTO ReportItem (WatchItemId, [name], Favorite, DateLastRun) VALUES (1, N'Wöchentlich', 1, '03/14/2025 10:20:30')"), db.GetLastError());
            using (SqlDataReader r = db.ExecuteQueryGetSqlDataReader("SELECT TOP 1 Favorite, DateLastRun, [name] FROM dbo.ReportItem WHERE [name] = 'Wöchentlich' ORDER BY Id DESC"))
            {
                Assert.True(r.Read());
                Assert.True(r.GetBoolean(0));
                Assert.Equal(new DateTime(2025, 3, 14, 10, 20, 30), r.GetDateTime(1));
                Assert.Equal("Wöchentlich", r.GetString(2));
            }
        }

        [Fact]
        public void BadStatementsShowInGetLastError()
        {
            DBCore db = Open();
            Assert.False(db.ExecuteQuery("UPDATE NoSuchTable SET x = 1"));
            Assert.Contains("Invalid object name 'NoSuchTable'", db.GetLastError());
            // SQL Server refuses a constant in ORDER BY, as the Manager's transaction list has it.
            Assert.Null(db.ExecuteQueryGetSqlDataReader("SELECT DisplayName 'Order' FROM WatchItem ORDER BY 'Order'"));
            Assert.Contains("constant expression", db.GetLastError());
        }

        [Fact]
        public void GetSqlConnectionReopensAfterAReaderClosedIt()
        {
            DBCore db = Open();
            SqlConnection first = db.GetSqlConnection();
            using (SqlDataReader r = db.ExecuteQueryGetSqlDataReader("SELECT DisplayName FROM WatchItem WHERE Id = 1"))
            {
                Assert.True(r.Read());
                Assert.Equal("All Watch Items", r.GetString(0));
            }
            Assert.Equal(ConnectionState.Closed, first.State);
            SqlConnection second = db.GetSqlConnection();
            Assert.NotSame(first, second);
            Assert.Equal(ConnectionState.Open, second.State);
            Assert.True(db.ExecuteQuery("UPDATE WatchItem SET Port = 0 WHERE Id = 1"), db.GetLastError());
        }

        /// <summary>
        /// Outside a web application Mono's providers look the connection string up in
        /// WebConfigurationManager: after the membership and role sections are loaded, the string
        /// is added to its (otherwise read-only) collection. (Mono's machine.config already names a
        /// LocalSqlServer, so the test uses a name of its own.)
        /// </summary>
        static void RegisterConnectionString(string name)
        {
            WebConfigurationManager.GetSection("system.web/membership");
            WebConfigurationManager.GetSection("system.web/roleManager");
            ConnectionStringSettingsCollection all = WebConfigurationManager.ConnectionStrings;
            if (all[name] != null) return;
            typeof(ConfigurationElement).GetField("readOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(all, false);
            all.Add(new ConnectionStringSettings(name, ConnectionString));
        }

        [Fact]
        public void MembershipCreatesValidatesAndFindsAUserInARole()
        {
            RegisterConnectionString("WebWatchBotTest");
            var membership = new SqlMembershipProvider();
            membership.Initialize("AspNetSqlMembershipProvider", new NameValueCollection {
                { "connectionStringName", "WebWatchBotTest" }, { "applicationName", "/" }, { "passwordFormat", "Clear" },
                { "requiresQuestionAndAnswer", "false" }, { "minRequiredPasswordLength", "4" }, { "minRequiredNonalphanumericCharacters", "0" } });
            var roles = new SqlRoleProvider();
            roles.Initialize("AspNetSqlRoleProvider", new NameValueCollection { { "connectionStringName", "WebWatchBotTest" }, { "applicationName", "/" } });

            Assert.True(membership.ValidateUser("admin", "admin"));
            Assert.True(roles.IsUserInRole("admin", "Administrators"));

            string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            MembershipCreateStatus status;
            MembershipUser user = membership.CreateUser(name, "secret", name + "@localhost", null, null, true, null, out status);
            Assert.Equal(MembershipCreateStatus.Success, status);
            Assert.True(membership.ValidateUser(name, "secret"));
            Assert.False(membership.ValidateUser(name, "wrong"));
            Assert.Equal(name + "@localhost", membership.GetUser(user.ProviderUserKey, false).Email);

            // The registration page puts a new user into its role with a bare procedure call.
            DBCore db = Open();
            Assert.True(db.ExecuteQuery(string.Format("aspnet_UsersInRoles_AddUsersToRoles '/', '{0}', 'Viewers', '{1}'", name, DateTime.Now)), db.GetLastError());
            Assert.Equal(new[] { name }, roles.FindUsersInRole("Viewers", name));
            Assert.Equal(new[] { "Viewers" }, roles.GetRolesForUser(name));
        }
    }
}
