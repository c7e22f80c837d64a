/*
 * Drives the watch item and transaction settings pages through an administrator's WebSession. Each
 * test presses a page button with field values, then checks three things: the URL the browser
 * ended on after redirects, the values in the saved database row, and what a fresh GET of the page
 * shows. NewItem, and NewTransaction for the transaction pages, give each test its own rows, keyed
 * by a unique display name. Press adds the control prefix C to each field name and the button,
 * then hands them to WebSession.Submit, which posts the current form with those values overriding
 * it. Row and WebSession.Sql read the saved values back; text that a column stores as base64 of
 * its ASCII bytes is compared through B64.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>
    /// The watch item settings pages that have markup: each saves its settings and returns to the
    /// item's (or transaction's) properties page, which is not part of the site (404).
    /// </summary>
    public class WatchSettingsMarkupTests
    {
        /// <summary>
        /// The name prefix ASP.NET gives to controls inside the master page's content placeholder.
        /// Tests write bare field names, and Press and Field add this prefix.
        /// </summary>
        private const string C = "ctl00$ContentPlaceHolder2$";

        private static long NewItem()
        {
            // The GUID "N" format gives 32 hex digits with no dashes, so the display name is
            // unique and the SELECT below finds only the row just inserted.
            string name = "w" + Guid.NewGuid().ToString("N");
            WebSession.Sql("INSERT INTO WatchItem (DisplayName) VALUES (@p0)", name);
            // Sql returns the first column of the first row as an object, and Convert.ToInt64
            // accepts whatever numeric type the Id column has.
            return Convert.ToInt64(WebSession.Sql("SELECT Id FROM WatchItem WHERE DisplayName = @p0", name));
        }

        private static WebSession Open(string page, long id, string query = "")
        {
            // WebSession.Open logs in as admin and asserts status 200. The extra query is appended
            // right after the id, so it must start with "&".
            return WebSession.Open("/Watch_Configuration/" + page + ".aspx?WatchItemId=" + id + query);
        }

        /// <summary>Presses a button of the page with its fields set (null unchecks a box).</summary>
        private static void Press(WebSession session, string button, params string[] fields)
        {
            // Names sit at even indexes and values at odd ones, and only the names get the prefix.
            // The prefix is written into the caller's array itself, so an array is prefixed once
            // for each time it is passed here. A null value makes Post drop that field, which is
            // how a checked box is unchecked.
            for (int i = 0; i < fields.Length; i += 2) fields[i] = C + fields[i];
            session.Submit(C + button, fields);
        }

        /// <summary>
        /// FormFields parses the current Html. Indexing a name the page lacks throws
        /// KeyNotFoundException, which fails the test rather than yielding null.
        /// </summary>
        private static string Field(WebSession session, string name) => session.FormFields()[C + name];

        private static void AssertAt(WebSession session, string page, long id)
        {
            // Url is the final address after redirects were followed, so this checks the redirect
            // target even when that page answers 404. The redirect writes "watchItemId" with a
            // lower-case w and adds "&new=False", unlike the query the tests open pages with.
            Assert.Equal("/Watch_Configuration/" + page + ".aspx?watchItemId=" + id + "&new=False", session.Url.PathAndQuery);
        }

        /// <summary>
        /// Reads a whole row, since Sql returns only one value. The values arrive as the columns'
        /// CLR types (bool for bit, int, string), so expected arrays must match them: 1 and true
        /// are not equal.
        /// </summary>
        private static object[] Row(string sql, long id)
        {
            using (var connection = new SqlConnection(WebSession.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@p0", id);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    // Fails the test when no row matches the id, for example when a save wrote
                    // nothing.
                    Assert.True(reader.Read());
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    return row;
                }
            }
        }

        /// <summary>
        /// Builds the expected value for columns that store text base64-encoded; for example,
        /// B64("1") is "MQ==".
        /// </summary>
        private static string B64(string text) => Convert.ToBase64String(Encoding.ASCII.GetBytes(text));

        [Fact]
        public void CustomSavesCommandAndVerificationWithActiveOff()
        {
            long id = NewItem();
            var session = Open("SettingsCustom", id);
            // Only the two boxes sent as "on" are set; any box not listed is posted as the page
            // rendered it.
            Press(session, "btnOK", "customCommand", "check.sh 'x'", "customRCSuccess", "0,1", "customRCFailure", "2",
                "customAnyFailure", "on", "customSearchText", "OK <b>", "customSearchFoundFailure", "on");
            AssertAt(session, "WatchItemProperties", id);
            // In order: CustomAnyFailure true, CustomAnySuccess false, CustomCheckActive false,
            // CustomSearchCaseSensitive false and CustomSearchFoundFailure true. The search text
            // is stored base64 while the command is stored plain.
            Assert.Equal(new object[] { "check.sh 'x'", "0,1", "2", true, false, false, false, true, B64("OK <b>") },
                Row("SELECT CustomCommand, CustomRCSuccess, CustomRCFailure, CustomAnyFailure, CustomAnySuccess, CustomCheckActive, CustomSearchCaseSensitive, CustomSearchFoundFailure, CustomSearchText FROM WatchCustom WHERE WatchItemId = @p0", id));
            // The custom command is also written to the item's WatchUrl column.
            Assert.Equal("check.sh 'x'", WebSession.Sql("SELECT WatchUrl FROM WatchItem WHERE Id = @p0", id));
            // A fresh GET shows the decoded text, angle bracket included, because Attribute and
            // the textarea parsing HTML-decode what the page renders.
            Assert.Equal("OK <b>", Field(Open("SettingsCustom", id), "customSearchText"));
        }

        [Fact]
        public void SmtpsSavesTestMailAndAccount()
        {
            long id = NewItem();
            var session = Open("SettingsSmtps", id);
            Press(session, "btnOK", "ToAddress", "to@example.com", "FromAddress", "from@example.com", "Subject", "Hi",
                "Body", "Body text", "username", "user", "password", "pw", "TestMode", "on");
            AssertAt(session, "WatchItemProperties", id);
            // Body is stored base64 and TestMode as a bit. Username and Password come from
            // WatchItem through the join on Id, so the account is saved on the item.
            Assert.Equal(new object[] { "to@example.com", "from@example.com", "Hi", B64("Body text"), true, "user", "pw" },
                Row("SELECT ToAddress, FromAddress, Subject, Body, TestMode, Username, Password FROM WatchSmtp A, WatchItem B WHERE WatchItemId = @p0 AND B.Id = WatchItemId", id));
            Assert.Equal("Body text", Field(Open("SettingsSmtps", id), "Body"));
        }

        [Fact]
        public void PingRefusesAnOutOfRangeEchoCountThenSaves()
        {
            long id = NewItem();
            var session = Open("ReportManager", id);
            // A new item's page offers an echo count of 3.
            Assert.Equal("3", Field(session, "echoCount"));
            Press(session, "btnOK", "echoCount", "1000");
            // A count of 1000 is refused: the browser stays on ReportManager.aspx, and Sql returns
            // null because no WatchPing row was written.
            Assert.EndsWith("/ReportManager.aspx", session.Url.AbsolutePath);
            Assert.Null(WebSession.Sql("SELECT Id FROM WatchPing WHERE WatchItemId = @p0", id));
            // Posts again from the redisplayed form in the same session, this time with a value
            // the page accepts.
            Press(session, "btnOK", "echoCount", "7", "allFail", "on");
            AssertAt(session, "WatchItemProperties", id);
            Assert.Equal(new object[] { 7, true }, Row("SELECT EchoCount, AllFail FROM WatchPing WHERE WatchItemId = @p0", id));
            Assert.Equal("7", Field(Open("ReportManager", id), "echoCount"));
        }

        [Fact]
        public void DnsSavesTheRecordTypeNumberOfTheListedType()
        {
            long id = NewItem();
            var session = Open("SettingsDns", id);
            // DnsType is a select, and the value posted is the listed text of the MX option.
            Press(session, "btnOK", "WatchURL", "example.com", "DnsType", "MX - mail routing information",
                "DnsServer", "8.8.8.8", "SearchResult", "mail.example.com");
            AssertAt(session, "WatchItemProperties", id);
            // 15 is the record type number the DNS standard gives MX, so the page stores the
            // number, not the text.
            Assert.Equal(new object[] { "example.com", "8.8.8.8", "mail.example.com", 15 },
                Row("SELECT WatchUrl, DnsServer, SearchResult, RecordType FROM WatchDns A, WatchItem B WHERE WatchItemId = @p0 AND B.Id = WatchItemId", id));
            Assert.Equal("MX - mail routing information", Field(Open("SettingsDns", id), "DnsType"));
        }

        [Fact]
        public void ImapSavesMailboxSearchAndAccount()
        {
            long id = NewItem();
            var session = Open("SettingsImap", id);
            // A new item's mailbox defaults to INBOX.
            Assert.Equal("INBOX", Field(session, "mailbox"));
            Press(session, "btnOK", "username", "imapuser", "password", "pw", "mailbox", "Archive", "HeaderOnly", "on",
                "HeaderSearchText", "Subject: x", "FullSearchText", "body");
            AssertAt(session, "WatchItemProperties", id);
            Assert.Equal(new object[] { true, "Subject: x", "body", "Archive", "imapuser", "pw" },
                Row("SELECT HeaderOnly, HeaderSearchText, FullSearchText, mailbox, Username, Password FROM WatchImap A, WatchItem B WHERE WatchItemId = @p0 AND B.Id = WatchItemId", id));
            Assert.Equal("Archive", Field(Open("SettingsImap", id), "mailbox"));
        }

        [Fact]
        public void DatabaseSavesConnectionQueryAndSearch()
        {
            long id = NewItem();
            var session = Open("SettingsDatabase", id);
            Press(session, "btnOK", "connectionString", "Server=db;Database=x", "query", "SELECT 1", "searchQuery", "1");
            AssertAt(session, "WatchItemProperties", id);
            // The connection string, query and search query are all stored base64.
            Assert.Equal(new object[] { B64("Server=db;Database=x"), B64("SELECT 1"), B64("1") },
                Row("SELECT ConnectionString, Query, SearchQuery FROM WatchDatabase WHERE WatchItemId = @p0", id));
            Assert.Equal("SELECT 1", Field(Open("SettingsDatabase", id), "query"));
        }

        [Fact]
        public void MailRoundTripInsertsThenUpdatesItsRow()
        {
            long id = NewItem();
            var session = Open("SettingsMailRT", id);
            Press(session, "btnOK", "delay", "30", "outgoingType", "20", "outgoingServer", "smtp.example.com", "outgoingPort", "465",
                "incomingType", "21", "incomingServer", "imap.example.com", "incomingPort", "143");
            AssertAt(session, "WatchItemProperties", id);
            // Reopens the page so the form carries the saved values into the second save.
            session = Open("SettingsMailRT", id);
            Assert.Equal(new[] { "30", "20", "smtp.example.com", "21", "143" }, new[] { Field(session, "delay"),
                Field(session, "outgoingType"), Field(session, "outgoingServer"), Field(session, "incomingType"), Field(session, "incomingPort") });
            // Only delay, incomingType and incomingPort change; every other field is posted back
            // as the reopened form shows it.
            Press(session, "btnOK", "delay", "45", "incomingType", "4", "incomingPort", "110");
            // COUNT(*) of 1 shows the second save updated the row rather than adding one, so each
            // MAX is simply that row's value; port 465 survives from the first save.
            Assert.Equal(new object[] { 1, 45, 20, "smtp.example.com", 465, 4, "imap.example.com", 110 },
                Row("SELECT COUNT(*), MAX(delay), MAX(typeOutgoing), MAX(serverOutgoing), MAX(portOutgoing), MAX(typeIncoming), MAX(serverIncoming), MAX(portIncoming) FROM WatchMailRT WHERE WatchItemId = @p0", id));
        }

        [Fact]
        public void MailRoundTripWithABadPortStaysWithTheError()
        {
            long id = NewItem();
            var session = Open("SettingsMailRT", id);
            // "x25" is not a number, so the save is refused.
            Press(session, "btnOK", "delay", "30", "outgoingPort", "x25", "incomingPort", "110");
            // The browser stays on the page, shows the error text and keeps the value typed.
            Assert.Equal("/Watch_Configuration/SettingsMailRT.aspx", session.Url.AbsolutePath);
            Assert.Contains("Invalid numeric value.", session.Html);
            Assert.Equal("x25", Field(session, "outgoingPort"));
        }

        [Fact]
        public void MailRoundTripMoreButtonsOpenTheAccountPages()
        {
            long id = NewItem();
            var session = Open("SettingsMailRT", id);
            // All the round trip settings go with the button so the page holds them before
            // leaving. This array is passed to Press only once, so it is prefixed only once.
            string[] settings = { "delay", "5", "outgoingType", "20", "outgoingServer", "smtp.example.com", "outgoingPort", "465",
                "incomingType", "21", "incomingServer", "imap.example.com", "incomingPort", "143" };
            Press(session, "outgoingSettings", settings);
            // The added mailrt=true marks the SMTP page as opened from the round trip page, and
            // its OK then returns there instead of to the item's properties.
            Assert.Equal("/Watch_Configuration/SettingsSmtps.aspx?watchItemId=" + id + "&new=False&mailrt=true", session.Url.PathAndQuery);
            Press(session, "btnOK", "ToAddress", "to@example.com", "FromAddress", "from@example.com", "username", "out", "password", "opw");
            AssertAt(session, "SettingsMailRT", id);
            Assert.Equal("out", Field(Open("SettingsSmtps", id, "&mailrt=true"), "username"));

            // Written directly, so the check below shows that the incoming account page loads the
            // round trip row's column.
            WebSession.Sql("UPDATE WatchMailRT SET usernameIncoming = 'in0' WHERE WatchItemId = @p0", id);
            session = Open("SettingsMailRT", id);
            Press(session, "incomingSettings");
            Assert.Equal("in0", Field(session, "username"));
            Press(session, "btnOK", "username", "imap", "password", "ipw");
            AssertAt(session, "SettingsMailRT", id);
            Assert.Equal(new object[] { "out", "opw", "imap", "ipw" },
                Row("SELECT usernameOutgoing, passwordOutgoing, usernameIncoming, passwordIncoming FROM WatchMailRT WHERE WatchItemId = @p0", id));

            // The incoming type picks the account page: 4 leads to SettingsPop3, and 22 leads to
            // SettingsImaps below.
            Press(session, "incomingSettings", "incomingType", "4");
            Assert.EndsWith("/SettingsPop3.aspx", session.Url.AbsolutePath);
            // The POP3 page shows the name saved through the IMAP page, since both read the same
            // round trip column.
            Assert.Equal("imap", Field(session, "username"));
            Press(session, "btnOK", "username", "pop", "password", "ppw");
            AssertAt(session, "SettingsMailRT", id);
            Assert.Equal("pop", WebSession.Sql("SELECT usernameIncoming FROM WatchMailRT WHERE WatchItemId = @p0", id));
            // Sql returns DBNull.Value for a NULL in an existing row, whereas it returns null when
            // no row matches. The round trip account pages leave WatchItem.Username empty.
            Assert.Equal(DBNull.Value, WebSession.Sql("SELECT Username FROM WatchItem WHERE Id = @p0", id));

            Press(session, "incomingSettings", "incomingType", "22");
            Assert.EndsWith("/SettingsImaps.aspx", session.Url.AbsolutePath);
        }

        [Fact]
        public void Pop3SavesSearchAndAccount()
        {
            long id = NewItem();
            var session = Open("SettingsPop3", id);
            Press(session, "btnOK", "username", "popuser", "password", "pw", "HeaderSearchText", "From: a", "FullSearchText", "hello");
            AssertAt(session, "WatchItemProperties", id);
            // HeaderOnly is false because its box was neither posted nor rendered checked.
            Assert.Equal(new object[] { false, "From: a", "hello", "popuser", "pw" },
                Row("SELECT HeaderOnly, HeaderSearchText, FullSearchText, Username, Password FROM WatchPop3 A, WatchItem B WHERE WatchItemId = @p0 AND B.Id = WatchItemId", id));
            Assert.Equal("popuser", Field(Open("SettingsPop3", id), "username"));
        }

        [Fact]
        public void FtpSavesAccountFingerprintAndFiles()
        {
            long id = NewItem();
            var session = Open("SettingsFtp", id);
            Press(session, "btnOK", "username", "ftpuser", "password", "pw", "txtFingerprint", "ab:cd", "chkCaptureAndSave", "on",
                "FileToUpload", "/tmp/up", "FileToUploadRemote", "up", "FileToDownload", "/tmp/down", "FileToDownloadRemote", "down");
            AssertAt(session, "WatchItemProperties", id);
            // CaptureAndSave comes back as the int 1, not a bool, so its column is numeric.
            Assert.Equal(new object[] { "/tmp/up", "up", "/tmp/down", "down", true, "ab:cd", 1, "ftpuser", "pw" },
                Row("SELECT FileToUpload, FileToUploadRemote, FileToDownload, FileToDownloadRemote, UploadThenDownload, Fingerprint, CaptureAndSave, Username, Password FROM WatchSFtp A, WatchItem B WHERE WatchItemId = @p0 AND B.Id = WatchItemId", id));
            Assert.Equal("ab:cd", Field(Open("SettingsFtp", id), "txtFingerprint"));
        }

        private static long NewTransaction(long id, string persist)
        {
            WebSession.Sql("INSERT INTO Transactions (WatchItemId, DisplayName, PersistFormText) VALUES (@p0, 't', @p1)", id, persist);
            // The lookup by WatchItemId relies on the fresh item having only this one transaction.
            return Convert.ToInt64(WebSession.Sql("SELECT TransactionId FROM Transactions WHERE WatchItemId = @p0", id));
        }

        [Fact]
        public void PersistFormDataAddsAndDeletesFieldNames()
        {
            // The field names are stored as each name followed by "&", then base64-encoded.
            long id = NewItem(), transaction = NewTransaction(id, B64("a&b&"));
            var session = Open("TransactionPersistFormDataSettings", id, "&TransactionId=" + transaction);
            Assert.Contains(">b</option>", session.Html);
            // Each press is a postback, and the list edits persist across them in the page until
            // OK writes the list.
            Press(session, "btnAddEdit", "txtAdd", "c");
            Press(session, "btnDelete", "lbFormData", "a");
            Press(session, "btnOK");
            AssertAt(session, "TransactionProperties", id);
            // "a" is removed and "c" is appended at the end, giving "b&c&".
            Assert.Equal(B64("b&c&"), WebSession.Sql("SELECT PersistFormText FROM Transactions WHERE TransactionId = @p0", transaction));
        }

        [Fact]
        public void PersistFormDataSavesAnEmptyList()
        {
            long id = NewItem(), transaction = NewTransaction(id, B64("a&"));
            var session = Open("TransactionPersistFormDataSettings", id, "&TransactionId=" + transaction);
            Press(session, "btnDelete", "lbFormData", "a");
            Press(session, "btnOK");
            AssertAt(session, "TransactionProperties", id);
            // An emptied list is saved as an empty string.
            Assert.Equal("", WebSession.Sql("SELECT PersistFormText FROM Transactions WHERE TransactionId = @p0", transaction));
        }

        [Fact]
        public void TokenSettingsSaveTheTokenType()
        {
            long id = NewItem(), transaction = NewTransaction(id, null);
            var session = Open("TransactionTokenSettings", id, "&TransactionId=" + transaction);
            Press(session, "btnOK", "token", "tokenType", "tokenName", "jsessionToken");
            AssertAt(session, "TransactionProperties", id);
            // The token choice "tokenType" is saved as TokenType 0.
            Assert.Equal(new object[] { 0, "jsessionToken" }, Row("SELECT TokenType, TokenName FROM Transactions WHERE TransactionId = @p0", transaction));
            Assert.Equal("tokenType", Field(Open("TransactionTokenSettings", id, "&TransactionId=" + transaction), "token"));
        }

        [Fact]
        public void WithoutAnItemIdThePagesReturnTheNewFlag()
        {
            // Uses a plain admin session rather than Open, because each page redirects instead of
            // opening.
            var session = WebSession.Admin();
            foreach (string page in new[] { "SettingsSmtps", "ReportManager", "SettingsDns", "SettingsImap", "SettingsDatabase",
                "SettingsMailRT", "SettingsPop3", "SettingsFtp", "TransactionPersistFormDataSettings" })
            {
                // Without a WatchItemId, every listed page sends the browser to the properties
                // page with new=True.
                session.Get("/Watch_Configuration/" + page + ".aspx?New=true");
                Assert.Equal("/Watch_Configuration/WatchItemProperties.aspx?new=True", session.Url.PathAndQuery);
            }
        }

        [Fact]
        public void AFailedQueryStillShowsThePage()
        {
            long id = NewItem();
            // Dropping the table makes the page's query fail; Open still requires a 200, and the
            // field comes back empty.
            WebSession.Sql("DROP TABLE WatchDatabase");
            try
            {
                var session = Open("SettingsDatabase", id);
                Assert.Equal("", Field(session, "connectionString"));
            }
            finally
            {
                // Recreates the table in finally so the later tests can use it; the columns must
                // include the ones DatabaseSavesConnectionQueryAndSearch reads.
                WebSession.Sql("CREATE TABLE dbo.WatchDatabase (Id int IDENTITY(1,1) PRIMARY KEY, WatchItemId int NOT NULL, ConnectionString nvarchar(max) NULL, Query nvarchar(max) NULL, SearchQuery nvarchar(max) NULL)");
            }
        }
    }
}
