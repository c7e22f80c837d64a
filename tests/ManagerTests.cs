/*
 * Drives the watch item explorer page through WebSession. Each test inserts its own rows straight
 * into the database, opens the page as admin, then clicks tree nodes, grid rows or toolbar items.
 * It checks the rendered grid, the stored columns and the messages recorded as sent to the
 * service. NewName keeps display names unique, so rows from other tests never satisfy an assertion
 * by accident. NewItem always writes a WatchItem together with its WatchItemStats row, and Rows
 * and Names parse the grid back out of the page HTML.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>The Explorer (Watch_Configuration/Manager.aspx): the watch item grid, the tree that
    /// filters it, the log pane, the toolbar and the messages it sends to the monitoring service.</summary>
    public class ManagerTests
    {
        /// <summary>
        /// Form names of the tree, grid and toolbar controls, used as the targets and field names
        /// that ClickNode, ClickRow and PostBack send.
        /// </summary>
        private const string Tree = "ctl00$ContentPlaceHolder2$treeManager", Grid = "ctl00$ContentPlaceHolder2$gridWatchList",
            Toolbar = "ctl00$ContentPlaceHolder2$RadToolBar1";

        /// <summary>
        /// An m followed by the first 10 hex digits of a fresh GUID, for example m3f2a9c0b1d, so
        /// every item name is unique; NewItem's id lookup by DisplayName depends on that.
        /// </summary>
        private static string NewName() => "m" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>A watch item with its stats row; returns its id.</summary>
        private static int NewItem(string name, int type = 1, bool active = true, int alarm = 1, bool exclusive = false, bool pending = false)
        {
            // PendingUsername is always admin, the account WebSession.Admin opens, so pending
            // items belong to the session the tests use.
            WebSession.Sql("INSERT INTO WatchItem (DisplayName, WatchURL, WatchType, WatchActive, TransactionExclusive, Pending, PendingUsername) " +
                "VALUES (@p0, 'http://example.com/', @p1, @p2, @p3, @p4, 'admin')", name, type, active, exclusive, pending);
            // The id is read back by the unique display name rather than returned by the insert.
            int id = Convert.ToInt32(WebSession.Sql("SELECT Id FROM WatchItem WHERE DisplayName = @p0", name));
            // alarm goes to AlarmStatusCurrent; the grid test expects 1 to render as UP and 0 as
            // DOWN.
            WebSession.Sql("INSERT INTO WatchItemStats (WatchItemId, AlarmStatusCurrent) VALUES (@p0, @p1)", id, alarm);
            return id;
        }

        /// <summary>The grid's rows, each as its cells' text joined with "|".</summary>
        private static string[] Rows(WebSession session, int column = -1)
        {
            // Matches every tr whose class is rgRow or rgSelectedRow anywhere in the page, with
            // Singleline so a row may span lines, then takes each td's inner HTML; with column -1
            // the cells are joined by pipes, otherwise only cells[column] is kept.
            return Regex.Matches(session.Html, "<tr[^>]*class=\"rg(?:Selected)?Row\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(row => Regex.Matches(row.Value, "<td[^>]*>(.*?)</td>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .Select(cells => column < 0 ? string.Join("|", cells) : cells[column]).ToArray();
        }

        /// <summary>
        /// Index 2 is the display name cell, as the full rows checked in the first test show.
        /// </summary>
        private static string[] Names(WebSession session) => Rows(session, 2);

        /// <summary>
        /// The two items differ in every filtered property: up is active, HTTP (type 1) and UP,
        /// while down is suspended, Ping (type 0), DOWN and the only member of a new group, so each
        /// tree filter must keep one and drop the other.
        /// </summary>
        [Fact]
        public void GridListsTheItemsAndEachTreeFilterNarrowsIt()
        {
            string up = NewName(), down = NewName(), group = NewName();
            int upId = NewItem(up, 1);
            int downId = NewItem(down, 0, false, 0);
            WebSession.Sql("INSERT INTO WatchGroup (WatchItemId, DisplayName) VALUES (0, @p0)", group);
            // Group membership comes from this WatchGroupXref row, which finds the group by its
            // unique display name.
            WebSession.Sql("INSERT INTO WatchGroupXref (WatchGroupId, WatchItemId) SELECT WatchGroupId, @p0 FROM WatchGroup WHERE DisplayName = @p1", downId, group);
            var session = WebSession.Admin();
            Assert.EndsWith("/Watch_Configuration/Manager.aspx", session.Url.AbsolutePath);
            // The whole joined row is compared, so an added, missing or reordered cell fails; the
            // suspended item shows *SUSPENDED* where the active one shows Sleeping.
            Assert.Contains(downId + "|DOWN|" + down + "|http://example.com/|Ping|5|minute(s)|*SUSPENDED*|False|0|False|False", Rows(session));
            Assert.Contains(upId + "|UP|" + up + "|http://example.com/|HTTP|5|minute(s)|Sleeping|True|0|False|False", Rows(session));
            string added = NewName();
            NewItem(added, 0);
            // An item inserted after the page loaded must be listed after the toolbar postback
            // with value 8.
            session.PostBack(Toolbar, "8");
            Assert.Contains(added, Names(session));
            // Each tuple is a tree node text, a name that node must list and a name it must hide;
            // for example the Ping node keeps down (type 0) and hides up (type 1), and the group
            // node keeps only its single member.
            foreach (var filter in new[] { Tuple.Create("Active", up, down), Tuple.Create("Suspended", down, up), Tuple.Create("Up", up, down),
                Tuple.Create("Down", down, up), Tuple.Create("Ping", down, up), Tuple.Create(group, down, up) })
            {
                session.ClickNode(Tree, filter.Item1);
                Assert.Contains(filter.Item2, Names(session));
                Assert.DoesNotContain(filter.Item3, Names(session));
            }
        }

        [Fact]
        public void TransactionNodeListsTheTransactionThenItsStepsInOrder()
        {
            string transaction = NewName(), first = NewName(), second = NewName();
            // The Transactions row is created first so its generated TransactionId can be written
            // back onto the WatchItem with IsATransaction set.
            int id = NewItem(transaction, 25);
            WebSession.Sql("INSERT INTO Transactions (WatchItemId, DisplayName) VALUES (@p0, @p1)", id, transaction);
            object transactionId = WebSession.Sql("SELECT TransactionId FROM Transactions WHERE WatchItemId = @p0", id);
            WebSession.Sql("UPDATE WatchItem SET IsATransaction = 1, TransactionId = @p0 WHERE Id = @p1", transactionId, id);
            // The steps are inserted in reverse, second with ExecutionOrder 1 before first with 0,
            // so the expected order transaction, first, second can only come from ExecutionOrder
            // and not from insertion order.
            WebSession.Sql("INSERT INTO TransactionsXref (TransactionId, WatchItemId, ExecutionOrder) VALUES (@p0, @p1, 1)", transactionId, NewItem(second, 1, exclusive: true));
            WebSession.Sql("INSERT INTO TransactionsXref (TransactionId, WatchItemId, ExecutionOrder) VALUES (@p0, @p1, 0)", transactionId, NewItem(first, 1, exclusive: true));
            var session = WebSession.Admin();
            session.ClickNode(Tree, transaction);
            // Reads the fourth cell (index 3) of each row, not the Names column, and expects the
            // transaction's own row before its steps.
            Assert.Equal(new[] { transaction, first, second }, Rows(session, 3));
        }

        [Fact]
        public void SelectedRowShowsTheEndOfItsLog()
        {
            string name = NewName();
            int id = NewItem(name);
            // DATA_PATH is concatenated with no separator, so it must end with one;
            // File.WriteAllText creates no folders, so the id's logs folder has to exist already.
            File.WriteAllText(WebSession.RegistryValue("DATA_PATH") + id + @"\logs\" + name + "_log.txt", "first line\nlast line\n");
            var session = WebSession.Admin();
            session.ClickRow(Grid, name);
            // The two lines written with \n are expected back with a <br> after each one.
            Assert.Contains("first line<br>last line<br>", session.Html);
        }

        [Fact]
        public void ToolbarActionsUpdateTheItemAndTellTheService()
        {
            string name = NewName();
            int id = NewItem(name);
            var session = WebSession.Admin();
            // Each tuple is the toolbar value, the column to read, its expected text and the
            // message name, in the order suspend, restart, check now, delete; the delete comes
            // last because it takes the item off the grid.
            foreach (var action in new[] { Tuple.Create("5", "WatchActive", "False", "WWB_C_THREAD_SUSPEND"), Tuple.Create("6", "WatchActive", "True", "WWB_C_START_NEW_THREAD"),
                Tuple.Create("3", "IsRunning", "13", "WWB_C_CHECKNOW_MSG"), Tuple.Create("2.0", "Pending", "True", "WWB_WEB_DELETE_WATCH_ITEM") })
            {
                // The row is clicked again before every action so the toolbar always acts on this
                // item.
                session.ClickRow(Grid, name);
                session.PostBack(Toolbar, action.Item1);
                // The join with WatchItemStats lets IsRunning from the stats row be read the same
                // way as WatchActive; ToString gives True or False for booleans and 13 for
                // IsRunning, matching the tuple strings.
                Assert.Equal(action.Item3, WebSession.Sql("SELECT " + action.Item2 + " FROM WatchItem A, WatchItemStats B WHERE A.Id = B.WatchItemId AND A.Id = @p0", id).ToString());
                // A message is expected as its name, a space and the item id, for example
                // WWB_C_THREAD_SUSPEND 42 for item 42.
                Assert.True(WebSession.Received(action.Item4 + " " + id));
            }
            // The delete with value 2.0 must also send WWB_C_QUIT_MSG for the item and drop its
            // row from the grid, besides setting Pending.
            Assert.True(WebSession.Received("WWB_C_QUIT_MSG " + id));
            Assert.DoesNotContain(name, Names(session));
        }

        [Fact]
        public void DeletingAWatchGroupTellsTheServiceToReloadGroups()
        {
            string name = NewName(), group = NewName();
            int id = NewItem(name, 1);
            // The group's WatchItemId is the item's own id, and that id is what toolbar value 2.2
            // must mark Pending and send with the reload message.
            WebSession.Sql("INSERT INTO WatchGroup (WatchItemId, DisplayName) VALUES (@p0, @p1)", id, group);
            var session = WebSession.Admin();
            session.ClickNode(Tree, group);
            session.PostBack(Toolbar, "2.2");
            Assert.Equal(true, WebSession.Sql("SELECT Pending FROM WatchItem WHERE Id = @p0", id));
            Assert.True(WebSession.Received("WWB_C_RELOAD_ALL_WATCH_GROUPS " + id));
        }

        [Fact]
        public void NewAndPropertiesRedirectToThePropertiesPages()
        {
            string name = NewName();
            int id = NewItem(name);
            var session = WebSession.Admin();
            session.ClickRow(Grid, name);
            session.PostBack(Toolbar, "1.0");
            // With a row selected, value 1.0 must open that item's properties with new=false.
            Assert.EndsWith("/Watch_Configuration/WatchItemProperties.aspx?WatchItemId=" + id + "&new=false", session.Url.PathAndQuery);
            session.Get("/Watch_Configuration/Manager.aspx");
            // Back on the explorer, the HTTPS tree node makes value 0.0 open a new item with
            // watchType=2.
            session.ClickNode(Tree, "HTTPS");
            session.PostBack(Toolbar, "0.0");
            Assert.EndsWith("/Watch_Configuration/WatchItemProperties.aspx?new=true&watchType=2", session.Url.PathAndQuery);
        }

        [Fact]
        public void ViewOutputOfATransactionServesACopyOfItsOutput()
        {
            string name = NewName();
            int id = NewItem(name, 25);
            // The transaction's output is written as name.html in the id's folder under DATA_PATH.
            File.WriteAllText(WebSession.RegistryValue("DATA_PATH") + id + @"\" + name + ".html", "<p>output of " + name + "</p>");
            var session = WebSession.Admin();
            session.ClickRow(Grid, name);
            session.PostBack(Toolbar, "7");
            // The first window.open argument in the page's script is the URL of the copy.
            string url = Regex.Match(session.Html, "window.open\\('([^']*)'").Groups[1].Value;
            Assert.Equal(WebSession.RegistryValue("REPORTS_VIRTUAL_PATH") + "/temp-admin/" + name + ".html", url);
            string reports = WebSession.RegistryValue("REPORTS_PATH");
            // The copy must sit in the temp-admin folder under REPORTS_PATH with unchanged
            // content.
            Assert.Equal("<p>output of " + name + "</p>", File.ReadAllText(reports + @"\temp-admin\" + name + ".html"));
            // The HTTP fetch runs only where ServesReports reports the folder as served, so the
            // file checks above still run without it.
            if (WebSession.ServesReports(reports))
                Assert.Equal("<p>output of " + name + "</p>", session.Get(url));
        }

        [Fact]
        public void FirstLoadRemovesTheUsersPendingItemsTransactions()
        {
            string name = NewName();
            int id = NewItem(name, 25, pending: true);
            WebSession.Sql("INSERT INTO Transactions (WatchItemId, DisplayName) VALUES (@p0, @p1)", id, name);
            // The same @p0 is both the xref's WatchItemId and the key that finds this item's
            // Transactions row.
            WebSession.Sql("INSERT INTO TransactionsXref (TransactionId, WatchItemId) SELECT TransactionId, @p0 FROM Transactions WHERE WatchItemId = @p0", id);
            var session = WebSession.Admin();
            Assert.DoesNotContain(name, Names(session));
            // WebSession.Sql is expected to return null for no row, so both the Transactions and
            // TransactionsXref rows must be gone after admin's first load.
            Assert.Null(WebSession.Sql("SELECT TransactionId FROM Transactions WHERE WatchItemId = @p0", id));
            Assert.Null(WebSession.Sql("SELECT Id FROM TransactionsXref WHERE WatchItemId = @p0", id));
        }

        [Fact]
        public void RunAllNowRunsEachListedItemButTheSuspendedOnes()
        {
            string group = NewName();
            // The third item is inactive; all three join one new group so clicking its node lists
            // exactly these.
            int[] ids = { NewItem(NewName()), NewItem(NewName()), NewItem(NewName(), active: false) };
            WebSession.Sql("INSERT INTO WatchGroup (WatchItemId, DisplayName) VALUES (0, @p0)", group);
            foreach (int id in ids)
                WebSession.Sql("INSERT INTO WatchGroupXref (WatchGroupId, WatchItemId) SELECT WatchGroupId, @p0 FROM WatchGroup WHERE DisplayName = @p1", id, group);
            var session = WebSession.Admin();
            session.ClickNode(Tree, group);
            // Value 4 must send WWB_C_CHECKNOW_MSG for each active item in the list.
            session.PostBack(Toolbar, "4");
            Assert.True(WebSession.Received("WWB_C_CHECKNOW_MSG " + ids[0]));
            Assert.True(WebSession.Received("WWB_C_CHECKNOW_MSG " + ids[1]));
            // The suspended item must be absent from the whole message list and must not get the
            // IsRunning value 13 that the check action sets in
            // ToolbarActionsUpdateTheItemAndTellTheService.
            Assert.DoesNotContain("WWB_C_CHECKNOW_MSG " + ids[2], WebSession.Messages());
            Assert.NotEqual("13", Convert.ToString(WebSession.Sql("SELECT IsRunning FROM WatchItemStats WHERE WatchItemId = @p0", ids[2])));
        }
    }
}
