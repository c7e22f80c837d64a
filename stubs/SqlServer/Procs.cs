// Stand-in for SQL Server: the ASP.NET membership and role stored procedures that Mono's
// SqlMembershipProvider and SqlRoleProvider call (and the site calls in a batch), done in C#
// over the aspnet_* tables of db/WebWatchBot.sql, with the parameters, result columns, output
// parameters and return codes of the real procedures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServer
{
    /// <summary>A procedure call: its parameters by name (without @), output values and result sets.</summary>
    sealed class Call
    {
        readonly Dictionary<string, object> input = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, object> Out = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public readonly List<Result> Results = new List<Result>();

        public Call(IEnumerable<Param> ps) { foreach (Param p in ps) input[Engine.Bare(p.Name)] = p.Value; }

        public object V(string n) => input.TryGetValue(n, out object v) ? v : null;
        public string S(string n) => V(n) == null ? null : Convert.ToString(V(n), CultureInfo.InvariantCulture);
        public int I(string n) => V(n) == null ? 0 : Convert.ToInt32(V(n), CultureInfo.InvariantCulture);
        public bool B(string n) => V(n) is bool b ? b : I(n) != 0;
        public DateTime D(string n) => V(n) is DateTime d ? d
            : DateTime.TryParse(S(n) ?? "", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) || DateTime.TryParse(S(n) ?? "", out d) ? d : DateTime.UtcNow;
    }

    sealed partial class Engine
    {
        static readonly DateTime MinDate = new DateTime(1754, 1, 1);
        const string Users = " FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId ";
        const string UserColumns = "m.Email, m.PasswordQuestion, m.Comment, m.IsApproved, m.CreateDate, m.LastLoginDate, u.LastActivityDate, m.LastPasswordChangedDate, {0}, m.IsLockedOut, m.LastLockoutDate";

        /// <summary>Parameter order, for the procedures that the site calls in a batch with positional arguments.</summary>
        static readonly Dictionary<string, string[]> Order = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["aspnet_UsersInRoles_AddUsersToRoles"] = new[] { "ApplicationName", "UserNames", "RoleNames", "CurrentTimeUtc" },
        };

        static readonly Dictionary<string, Func<Engine, Call, int>> Procs = new Dictionary<string, Func<Engine, Call, int>>(StringComparer.OrdinalIgnoreCase)
        {
            ["aspnet_CheckSchemaVersion"] = (e, c) => e.Scalar("SELECT 1 FROM aspnet_SchemaVersions WHERE Feature = lower(@p0) AND CompatibleSchemaVersion = @p1",
                c.S("Feature"), c.S("CompatibleSchemaVersion")) != null ? 0 : 1,

            ["aspnet_Membership_CreateUser"] = (e, c) =>
            {
                string app = e.App(c, true), name = c.S("UserName"), user = e.User(app, name);
                DateTime now = c.D("CreateDate");
                if (user != null && e.Scalar("SELECT 1 FROM aspnet_Membership WHERE UserId = @p0", user) != null) return 6;
                if (c.B("UniqueEmail") && e.Scalar("SELECT 1 FROM aspnet_Membership WHERE ApplicationId = @p0 AND LoweredEmail = lower(@p1)", app, c.S("Email")) != null) return 7;
                if (user == null)
                {
                    user = (c.V("UserId") is Guid g ? g : Guid.NewGuid()).ToString();
                    if (e.Scalar("SELECT 1 FROM aspnet_Users WHERE UserId = @p0", user) != null) return 10;
                    e.Exec("INSERT INTO aspnet_Users (ApplicationId, UserId, UserName, LoweredUserName, IsAnonymous, LastActivityDate) VALUES (@p0, @p1, @p2, lower(@p2), 0, @p3)", app, user, name, now);
                }
                e.Exec("INSERT INTO aspnet_Membership (ApplicationId, UserId, Password, PasswordFormat, PasswordSalt, Email, LoweredEmail, PasswordQuestion, PasswordAnswer, IsApproved, IsLockedOut, CreateDate, LastLoginDate, LastPasswordChangedDate, LastLockoutDate, FailedPasswordAttemptCount, FailedPasswordAttemptWindowStart, FailedPasswordAnswerAttemptCount, FailedPasswordAnswerAttemptWindowStart)"
                    + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, lower(@p5), @p6, @p7, @p8, 0, @p9, @p9, @p9, @p10, 0, @p10, 0, @p10)",
                    app, user, c.S("Password"), c.I("PasswordFormat"), c.S("PasswordSalt"), c.S("Email"), c.S("PasswordQuestion"), c.S("PasswordAnswer"), c.B("IsApproved"), now, MinDate);
                c.Out["UserId"] = Guid.Parse(user);
                return 0;
            },

            ["aspnet_Membership_GetUserByName"] = (e, c) =>
            {
                string user = e.Member(c);
                if (user == null) return -1;
                if (c.B("UpdateLastActivity")) e.Exec("UPDATE aspnet_Users SET LastActivityDate = @p1 WHERE UserId = @p0", user, c.D("CurrentTimeUtc"));
                c.Results.Add(e.Query("SELECT " + string.Format(UserColumns, "u.UserId") + Users + "WHERE u.UserId = @p0", user));
                return 0;
            },

            ["aspnet_Membership_GetUserByUserId"] = (e, c) =>
            {
                string user = Convert.ToString(c.V("UserId"));
                if (c.B("UpdateLastActivity")) e.Exec("UPDATE aspnet_Users SET LastActivityDate = @p1 WHERE UserId = @p0", user, c.D("CurrentTimeUtc"));
                c.Results.Add(e.Query("SELECT " + string.Format(UserColumns, "u.UserName") + Users + "WHERE u.UserId = @p0", user));
                return c.Results[0].Rows.Count > 0 ? 0 : -1;
            },

            ["aspnet_Membership_GetPasswordWithFormat"] = (e, c) =>
            {
                string user = e.Member(c);
                if (user == null) return 1;
                if (e.Locked(user)) return 99;
                c.Results.Add(e.Query("SELECT m.Password, m.PasswordFormat, m.PasswordSalt, m.FailedPasswordAttemptCount, m.FailedPasswordAnswerAttemptCount, m.IsApproved, m.LastLoginDate, u.LastActivityDate"
                    + Users + "WHERE u.UserId = @p0", user));
                if (c.B("UpdateLastLoginActivityDate") && (bool)c.Results[0].Rows[0][5])
                {
                    e.Exec("UPDATE aspnet_Membership SET LastLoginDate = @p1 WHERE UserId = @p0", user, c.D("CurrentTimeUtc"));
                    e.Exec("UPDATE aspnet_Users SET LastActivityDate = @p1 WHERE UserId = @p0", user, c.D("CurrentTimeUtc"));
                }
                return 0;
            },

            ["aspnet_Membership_UpdateUserInfo"] = (e, c) =>
            {
                string user = e.Member(c);
                if (user == null) return 1;
                if (e.Locked(user)) return 0;
                if (!c.B("IsPasswordCorrect")) e.Fail(user, "FailedPasswordAttempt", c);
                else e.Exec("UPDATE aspnet_Membership SET FailedPasswordAttemptCount = 0, FailedPasswordAttemptWindowStart = @p1, FailedPasswordAnswerAttemptCount = 0, FailedPasswordAnswerAttemptWindowStart = @p1 WHERE UserId = @p0", user, MinDate);
                if (c.B("UpdateLastLoginActivityDate"))
                {
                    e.Exec("UPDATE aspnet_Users SET LastActivityDate = @p1 WHERE UserId = @p0", user, c.D("LastActivityDate"));
                    e.Exec("UPDATE aspnet_Membership SET LastLoginDate = @p1 WHERE UserId = @p0", user, c.D("LastLoginDate"));
                }
                return 0;
            },

            ["aspnet_Membership_UpdateUser"] = (e, c) =>
            {
                string user = e.Member(c);
                if (user == null) return 1;
                if (c.B("UniqueEmail") && e.Scalar("SELECT 1 FROM aspnet_Membership WHERE ApplicationId = (SELECT ApplicationId FROM aspnet_Users WHERE UserId = @p0) AND UserId <> @p0 AND LoweredEmail = lower(@p1)", user, c.S("Email")) != null) return 7;
                e.Exec("UPDATE aspnet_Users SET LastActivityDate = @p1 WHERE UserId = @p0", user, c.D("LastActivityDate"));
                e.Exec("UPDATE aspnet_Membership SET Email = @p1, LoweredEmail = lower(@p1), Comment = @p2, IsApproved = @p3, LastLoginDate = @p4 WHERE UserId = @p0",
                    user, c.S("Email"), c.S("Comment"), c.B("IsApproved"), c.D("LastLoginDate"));
                return 0;
            },

            ["aspnet_Membership_GetPassword"] = (e, c) =>
            {
                string user = e.Member(c);
                if (user == null) return 1;
                if (e.Locked(user)) return 99;
                int answer = e.Answer(user, c);
                if (answer != 0) return answer;
                c.Results.Add(e.Query("SELECT Password, PasswordFormat FROM aspnet_Membership WHERE UserId = @p0", user));
                return 0;
            },

            ["aspnet_Membership_UnlockUser"] = (e, c) => e.Member(c) is string user
                ? e.Exec("UPDATE aspnet_Membership SET IsLockedOut = 0, FailedPasswordAttemptCount = 0, FailedPasswordAttemptWindowStart = @p1, FailedPasswordAnswerAttemptCount = 0,"
                    + " FailedPasswordAnswerAttemptWindowStart = @p1, LastLockoutDate = @p1 WHERE UserId = @p0", user, MinDate) * 0 : 1,

            ["aspnet_Users_DeleteUser"] = (e, c) =>
            {
                string app = e.App(c), user = app == null ? null : e.User(app, c.S("UserName"));
                int mask = c.I("TablesToDeleteFrom"), tables = 0;
                if (user != null)
                {
                    // Here bits 4 and 8 of the mask delete nothing, whereas the real procedure
                    // clears the user's profile and personalization rows for them. The
                    // aspnet_Users row is deleted only when all four low bits are set.
                    if ((mask & 1) != 0 && e.Exec("DELETE FROM aspnet_Membership WHERE UserId = @p0", user) > 0) tables++;
                    if ((mask & 2) != 0 && e.Exec("DELETE FROM aspnet_UsersInRoles WHERE UserId = @p0", user) > 0) tables++;
                    if ((mask & 15) == 15 && e.Exec("DELETE FROM aspnet_Users WHERE UserId = @p0", user) > 0) tables++;
                }
                c.Out["NumTablesDeletedFrom"] = tables;
                return 0;
            },

            ["aspnet_UsersInRoles_FindUsersInRole"] = (e, c) => e.UsersInRole(c, " AND u.LoweredUserName LIKE lower(@p1)", c.S("UserNameToMatch")),

            ["aspnet_UsersInRoles_AddUsersToRoles"] = (e, c) =>
            {
                string app = e.App(c, true);
                var roles = new List<string>();
                foreach (string name in Names(c.S("RoleNames")))
                {
                    string role = e.Role(app, name);
                    // An unknown role gives 2 here with no result set, whereas the real procedure
                    // also selects the missing role name before returning, so that the provider
                    // can name that role in its exception.
                    if (role == null) return 2;
                    roles.Add(role);
                }
                var users = Names(c.S("UserNames")).Select(name => (name, id: e.User(app, name))).ToList();
                foreach (var u in users.Where(x => x.id != null))
                    foreach (string role in roles)
                        if (e.Scalar("SELECT 1 FROM aspnet_UsersInRoles WHERE UserId = @p0 AND RoleId = @p1", u.id, role) != null) return 3;
                foreach (var u in users)
                {
                    string id = u.id;
                    if (id == null)
                    {
                        id = Guid.NewGuid().ToString();
                        e.Exec("INSERT INTO aspnet_Users (ApplicationId, UserId, UserName, LoweredUserName, IsAnonymous, LastActivityDate) VALUES (@p0, @p1, @p2, lower(@p2), 0, @p3)", app, id, u.name, c.D("CurrentTimeUtc"));
                    }
                    foreach (string role in roles) e.Exec("INSERT INTO aspnet_UsersInRoles (UserId, RoleId) VALUES (@p0, @p1)", id, role);
                }
                return 0;
            },

        };

        static IEnumerable<string> Names(string list) => (list ?? "").Split(',').Select(x => x.Trim()).Where(x => x.Length > 0);

        /// <summary>The application's id; with create, a missing application is added.</summary>
        string App(Call c, bool create = false)
        {
            string name = c.S("ApplicationName") ?? "";
            string id = Scalar("SELECT ApplicationId FROM aspnet_Applications WHERE LoweredApplicationName = lower(@p0)", name) as string;
            if (id == null && create)
                Exec("INSERT INTO aspnet_Applications (ApplicationName, LoweredApplicationName, ApplicationId) VALUES (@p0, lower(@p0), @p1)", name, id = Guid.NewGuid().ToString());
            return id;
        }

        string User(string app, string name) => Scalar("SELECT UserId FROM aspnet_Users WHERE ApplicationId = @p0 AND LoweredUserName = lower(@p1)", app, name) as string;
        string Role(string app, string name) => Scalar("SELECT RoleId FROM aspnet_Roles WHERE ApplicationId = @p0 AND LoweredRoleName = lower(@p1)", app, name) as string;

        /// <summary>The id of @UserName in @ApplicationName when the user has a membership row.</summary>
        string Member(Call c) => Scalar("SELECT u.UserId" + Users + "JOIN aspnet_Applications a ON a.ApplicationId = u.ApplicationId"
            + " WHERE a.LoweredApplicationName = lower(@p0) AND u.LoweredUserName = lower(@p1)", c.S("ApplicationName") ?? "", c.S("UserName")) as string;

        bool Locked(string user) => Convert.ToInt64(Scalar("SELECT IsLockedOut FROM aspnet_Membership WHERE UserId = @p0", user)) != 0;

        /// <summary>Counts a failed attempt in its window, locking the account at @MaxInvalidPasswordAttempts.</summary>
        void Fail(string user, string prefix, Call c)
        {
            object[] row = Query($"SELECT {prefix}Count, {prefix}WindowStart FROM aspnet_Membership WHERE UserId = @p0", user).Rows[0];
            DateTime now = c.D("CurrentTimeUtc");
            int count = now > ((DateTime?)row[1] ?? MinDate).AddMinutes(c.I("PasswordAttemptWindow")) ? 1 : (int)(row[0] ?? 0) + 1;
            bool lockOut = count >= c.I("MaxInvalidPasswordAttempts");
            Exec($"UPDATE aspnet_Membership SET {prefix}Count = @p1, {prefix}WindowStart = @p2 WHERE UserId = @p0", user, count, now);
            if (lockOut) Exec("UPDATE aspnet_Membership SET IsLockedOut = 1, LastLockoutDate = @p1 WHERE UserId = @p0", user, now);
        }

        /// <summary>0 when @PasswordAnswer is null or matches (case-insensitively), else counts the failure and gives 3.</summary>
        int Answer(string user, Call c)
        {
            string given = c.S("PasswordAnswer");
            if (given == null) return 0;
            if (!string.Equals(Scalar("SELECT PasswordAnswer FROM aspnet_Membership WHERE UserId = @p0", user) as string, given, StringComparison.OrdinalIgnoreCase))
            {
                Fail(user, "FailedPasswordAnswerAttempt", c);
                return 3;
            }
            Exec("UPDATE aspnet_Membership SET FailedPasswordAnswerAttemptCount = 0, FailedPasswordAnswerAttemptWindowStart = @p1 WHERE UserId = @p0", user, MinDate);
            return 0;
        }



        int UsersInRole(Call c, string where, string match)
        {
            string app = App(c), role = app == null ? null : Role(app, c.S("RoleName"));
            if (role == null) return 1;
            c.Results.Add(Query("SELECT u.UserName FROM aspnet_Users u JOIN aspnet_UsersInRoles ur ON ur.UserId = u.UserId WHERE ur.RoleId = @p0" + where + " ORDER BY u.UserName", role, match));
            return 0;
        }
    }
}
