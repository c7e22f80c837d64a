using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Win32;

namespace WebWatchBot.Tests
{
    /// <summary>
    /// A browser for the page tests: GET a page, read its form fields, post the form back with a
    /// button or a postback event, with the login cookie; redirects are followed.
    /// </summary>
    public class WebSession
    {
        public static string BaseUrl = Environment.GetEnvironmentVariable("WWB_TEST_URL") ?? "http://127.0.0.1:18080";
        public static string ConnectionString = Environment.GetEnvironmentVariable("WWB_TEST_SQL")
            ?? "Server=127.0.0.1,14330;Database=WebWatchBot;User ID=sa;Password=webwatchbot;Pooling=false";

        private readonly CookieContainer m_oCookies = new CookieContainer();
        public string Html { get; private set; }
        public Uri Url { get; private set; }
        public int Status { get; private set; }

        public static WebSession Admin()
        {
            WebSession session = new WebSession();
            session.LogIn("admin", "admin");
            return session;
        }

        /// <summary>The administrator's session on a page that opened (200).</summary>
        public static WebSession Open(string path)
        {
            WebSession session = Admin();
            session.Get(path);
            Xunit.Assert.Equal(200, session.Status);
            return session;
        }

        /// <summary>Fills in the Register page as a visitor does and sends it.</summary>
        public static WebSession Register(string name, string confirmPassword = "secret1")
        {
            var session = new WebSession();
            session.Get("/User_Management/Register.aspx");
            session.Submit(session.Field("StepNextButtonButton"), session.Field("UserName"), name, session.Field("Password"), "secret1",
                session.Field("ConfirmPassword"), confirmPassword, session.Field("Email"), name + "@example.com",
                session.Field("Question"), "q", session.Field("Answer"), "a");
            return session;
        }

        /// <summary>A user registered through the Register page (password secret1), approved, moved into the
        /// role given (else left in the default role); named to sort before most others.</summary>
        public static string NewUser(string role = null)
        {
            string name = "a" + Guid.NewGuid().ToString("N").Substring(0, 9);
            Register(name);
            Sql("UPDATE aspnet_Membership SET IsApproved = 1 WHERE UserId = (SELECT UserId FROM aspnet_Users WHERE UserName = @p0)", name);
            if (role != null)
                Sql("UPDATE aspnet_UsersInRoles SET RoleId = (SELECT RoleId FROM aspnet_Roles WHERE RoleName = @p0) WHERE UserId = (SELECT UserId FROM aspnet_Users WHERE UserName = @p1)", role, name);
            return name;
        }

        /// <summary>The name of the page's input whose name ends with $suffix.</summary>
        public string Field(string suffix)
        {
            return Regex.Match(Html, "name=\"([^\"]*\\$" + suffix + ")\"").Groups[1].Value;
        }

        /// <summary>Clicks the grid row that shows the text, as the browser's row click posts back.</summary>
        public void ClickRow(string grid, string text)
        {
            PostBack(grid, Regex.Match(Html, "&#39;(r\\d+)&#39;\\)\"(?:(?!</tr>).)*>" + text + "<", RegexOptions.Singleline).Groups[1].Value);
        }

        /// <summary>Clicks the node of the tree that shows the text.</summary>
        public void ClickNode(string tree, string text)
        {
            PostBack(tree, Regex.Match(Html, "&#39;([\\d.]+)&#39;\\)\" class=\"node[^\"]*\"[^>]*>" + Regex.Escape(text) + "</a>").Groups[1].Value);
        }

        /// <summary>A column of the user's aspnet_Membership row.</summary>
        public static object Member(string column, string name)
        {
            return Sql("SELECT M." + column + " FROM aspnet_Membership M, aspnet_Users U WHERE M.UserId = U.UserId AND U.UserName = @p0", name);
        }

        /// <summary>The name of the user's role.</summary>
        public static object Role(string name)
        {
            return Sql("SELECT R.RoleName FROM aspnet_Roles R, aspnet_UsersInRoles X, aspnet_Users U WHERE R.RoleId = X.RoleId AND X.UserId = U.UserId AND U.UserName = @p0", name);
        }

        /// <summary>Whether this run's nginx serves the REPORTS_PATH given (another run on this machine may have
        /// repointed the registry).</summary>
        public static bool ServesReports(string reportsPath)
        {
            return reportsPath == RunFolder("reports/");
        }

        /// <summary>The site's run folder (database, mail, reports, service messages) that test.sh starts.</summary>
        public static string RunFolder(string name)
        {
            return Path.Combine(Harness.Root, Environment.GetEnvironmentVariable("WWB_RUN") ?? "run/test", name);
        }

        /// <summary>Whether the monitoring service stand-in recorded the message (it records it just after the page's send).</summary>
        public static bool Received(string message)
        {
            for (int i = 0; i < 50 && !Messages().Contains(message); i++) System.Threading.Thread.Sleep(100);
            return Messages().Contains(message);
        }

        /// <summary>The messages the monitoring service stand-in received.</summary>
        public static string[] Messages()
        {
            string file = RunFolder("service-messages.txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        /// <summary>A value of the registry key General that the site reads.</summary>
        public static string RegistryValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\MiraTec\WebWatchBot\8.0\General"))
                return (string)key.GetValue(name);
        }

        public string LogIn(string user, string password)
        {
            Get("/Login.aspx");
            return Submit("Login1$LoginButton", "Login1$UserName", user, "Login1$Password", password);
        }

        public string Get(string path)
        {
            return Send(new Uri(new Uri(BaseUrl), path), null);
        }

        /// <summary>Posts the current form back, pressing the named submit button.</summary>
        public string Submit(string button, params string[] fields)
        {
            var values = FormFields();
            if (button != null) values[button] = ButtonValue(button);
            return Post(values, fields);
        }

        /// <summary>Posts the current form back as __doPostBack(target, argument) does.</summary>
        public string PostBack(string target, string argument, params string[] fields)
        {
            var values = FormFields();
            values["__EVENTTARGET"] = target;
            values["__EVENTARGUMENT"] = argument ?? "";
            return Post(values, fields);
        }

        private string Post(Dictionary<string, string> values, string[] fields)
        {
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                if (fields[i + 1] == null) values.Remove(fields[i]); else values[fields[i]] = fields[i + 1];
            }
            var body = new StringBuilder();
            foreach (var pair in values)
                body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(pair.Key)).Append('=').Append(HttpUtility.UrlEncode(pair.Value));
            Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            Uri target = action.Success ? new Uri(Url, HttpUtility.HtmlDecode(action.Groups[1].Value)) : Url;
            return Send(target, body.ToString());
        }

        private string Send(Uri uri, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.CookieContainer = m_oCookies;
            request.AllowAutoRedirect = true;
            request.Timeout = 120000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Html = reader.ReadToEnd();
                Url = response.ResponseUri;
                Status = (int)response.StatusCode;
            }
            return Html;
        }

        /// <summary>The successful controls of the page's form, as a browser would post them.</summary>
        public Dictionary<string, string> FormFields()
        {
            var values = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name"), type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\schecked", RegexOptions.IgnoreCase)) continue;
                values[name] = Attribute(input.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attribute(select.Groups[1].Value, "name");
                Match option = Regex.Match(select.Groups[2].Value, "<option\\b[^>]*selected[^>]*>", RegexOptions.IgnoreCase);
                if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option\\b[^>]*>", RegexOptions.IgnoreCase);
                if (name != null && option.Success) values[name] = Attribute(option.Value, "value") ?? "";
            }
            foreach (Match area in Regex.Matches(Html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attribute(area.Groups[1].Value, "name");
                if (name != null) values[name] = HttpUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return values;
        }

        private string ButtonValue(string name)
        {
            foreach (Match input in Regex.Matches(Html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
                if (Attribute(input.Value, "name") == name) return Attribute(input.Value, "value") ?? "";
            return "";
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Runs SQL on the test database and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] parameters)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < parameters.Length; i++) command.Parameters.AddWithValue("@p" + i, parameters[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
