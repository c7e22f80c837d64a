/*
 * Exercises the report pages through an admin WebSession. Each test inserts its own watch items,
 * groups and ReportItem rows, then walks the list, wizard, editor or delimited settings pages with
 * postbacks and submits. It checks the rendered grids, the form fields read back and the rows
 * stored in ReportItem and ReportXref. Rows limits parsing to one grid's table and marks the
 * selected row with a leading *, so grids on the same page are told apart. Fields strips the
 * prefix P from field names, so posted and reloaded values are compared by short names.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>The Reports tab (Reports/Default.aspx), the new report wizard, the report editor
    /// (Reports/Properties.aspx) and its delimited settings (Reports/CSVSettings.aspx).</summary>
    public class ReportsTests
    {
        /// <summary>
        /// P is the name prefix of controls in the content area; the toolbar and tab strip names
        /// are built from it.
        /// </summary>
        private const string P = "ctl00$ContentPlaceHolder2$", Toolbar = P + "toolbarManager", Tabs = P + "RadTabStrip1";

        /// <summary>
        /// An r and 10 GUID hex digits; the id lookups by name rely on these being unique.
        /// </summary>
        private static string NewName() => "r" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Runs a scalar query through WebSession.Sql and converts its value to int.
        /// </summary>
        private static int Id(string sql, params object[] parameters) => Convert.ToInt32(WebSession.Sql(sql, parameters));

        /// <summary>
        /// Id of the row named All Watch Items, queried again on each use; the tests expect that
        /// row to exist already.
        /// </summary>
        private static int AllWatchItems => Id("SELECT Id FROM WatchItem WHERE DisplayName = 'All Watch Items'");

        /// <summary>A watch item (or watch group, with its WatchGroup row); returns its id.</summary>
        private static int NewItem(string name, bool group = false)
        {
            // A group is stored as WatchType 24 with IsAWatchGroup set and also gets a WatchGroup
            // row with the same id and name; a plain item is type 1 with an empty URL.
            WebSession.Sql("INSERT INTO WatchItem (DisplayName, WatchURL, WatchType, IsAWatchGroup) VALUES (@p0, '', @p1, @p2)", name, group ? 24 : 1, group ? 1 : 0);
            int id = Id("SELECT Id FROM WatchItem WHERE DisplayName = @p0", name);
            if (group) WebSession.Sql("INSERT INTO WatchGroup (WatchItemId, DisplayName) VALUES (@p0, @p1)", id, name);
            return id;
        }

        private static int NewReport(int watchItemId, string name, int type = 0, bool favorite = false, bool run = false)
        {
            // Status is always 0, which the list tests expect to show as Completed; DateLastRun is
            // now when run is true and NULL otherwise. ReportType picks the format shown: the list
            // test expects 0 as HTML, 1 as CSV, 2 as XML and 3 as PDF.
            WebSession.Sql("INSERT INTO ReportItem (WatchItemId, [name], ReportType, Status, Favorite, DateLastRun) VALUES (@p0, @p1, @p2, 0, @p3, @p4)",
                watchItemId, name, type, favorite, run ? (object)DateTime.Now : DBNull.Value);
            // The report is looked up by its unique name.
            return Id("SELECT Id FROM ReportItem WHERE [name] = @p0", name);
        }

        /// <summary>The page's form fields of the content area, without their name prefix.</summary>
        private static System.Collections.Generic.Dictionary<string, string> Fields(WebSession s) =>
            s.FormFields().Where(f => f.Key.StartsWith(P)).ToDictionary(f => f.Key.Substring(P.Length), f => f.Value);

        /// <summary>The rows of the grid that the page shows, each as its cells' text joined with "|".</summary>
        private static string[] Rows(WebSession s, string grid)
        {
            // The grid's HTML is cut from its table id to the first closing table tag, so rows of
            // other grids on the page are not counted.
            string html = Regex.Match(s.Html, "id=\"ctl00_ContentPlaceHolder2_" + grid + "\".*?</table>", RegexOptions.Singleline).Value;
            // A selected row gets a leading *, for example *Completed|False|b... for the row the
            // user clicked.
            return Regex.Matches(html, "<tr[^>]*class=\"rg(?:Selected)?Row\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => (r.Value.Contains("rgSelectedRow") ? "*" : "") + string.Join("|", Regex.Matches(r.Value, "<td[^>]*>(.*?)</td>").Cast<Match>().Select(c => c.Groups[1].Value))).ToArray();
        }

        /// <summary>Selects the row of a selection grid that names the item, as a click in the browser does.</summary>
        private static string RowIndex(WebSession s, string grid, string name) =>
            Array.FindIndex(Rows(s, grid), r => r.Contains("|" + name)).ToString();

        /// <summary>
        /// Creates reports on a group, on All Watch Items, on a plain item, and a favorite on that
        /// item. Tab 0 is expected to list the group and all-items reports, tab 1 the item's
        /// reports ending with report and item ids, and tab 2 only the favorite.
        /// </summary>
        [Fact]
        public void ReportListShowsEachReportInItsTab()
        {
            string group = NewName(), item = NewName(), onGroup = NewName(), onAll = NewName(), onItem = NewName(), favorite = NewName();
            NewReport(NewItem(group, true), onGroup, 1);
            NewReport(AllWatchItems, onAll);
            int itemId = NewItem(item);
            int reportId = NewReport(itemId, onItem, 2);
            NewReport(itemId, favorite, 3, true);
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            s.PostBack(Tabs, "0");
            Assert.Contains(Rows(s, "gridStandardReportList"), r => r.Contains("|False|" + group + "|" + onGroup + "|CSV|"));
            Assert.Contains(Rows(s, "gridStandardReportList"), r => r.Contains("|All Watch Items|" + onAll + "|HTML|"));
            s.PostBack(Tabs, "1");
            Assert.Contains(Rows(s, "gridWatchItemReportList"), r => r.Contains("Completed|False|" + item + "|" + onItem + "|XML|") && r.EndsWith("|" + reportId + "|" + itemId));
            s.PostBack(Tabs, "2");
            Assert.Contains(Rows(s, "gridFavoriteReportList"), r => r.Contains("Completed|" + item + "|" + favorite + "|PDF|"));
            // The non-favorite report on the same item must stay off the favorites tab.
            Assert.DoesNotContain(Rows(s, "gridFavoriteReportList"), r => r.Contains(onItem));
        }

        [Fact]
        public void RunNowTellsTheServiceAndViewReportOpensTheLastOutput()
        {
            string item = NewName(), name = NewName();
            // run: true gives the report a DateLastRun.
            int itemId = NewItem(item), id = NewReport(itemId, name, run: true);
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            s.PostBack(Tabs, "1");
            s.ClickRow(P + "gridWatchItemReportList", name);
            s.PostBack(Toolbar, "4");
            // Toolbar value 4 on the selected report must send WWB_C_RUN_REPORT with the report
            // id.
            Assert.True(WebSession.Received("WWB_C_RUN_REPORT " + id));
            // The output name joins item name, item id and report name with hyphens, e.g.
            // /rabc-12-rdef.html under REPORTS_VIRTUAL_PATH for item rabc with id 12 and report
            // rdef.
            string url = WebSession.RegistryValue("REPORTS_VIRTUAL_PATH") + "/" + item + "-" + itemId + "-" + name + ".html";
            // The quotes around the URL appear HTML-encoded as &#39; in the page.
            Assert.Contains("ViewReportWindow(&#39;" + url + "&#39;)", s.Html);   // Recently Run
            s.PostBack(Toolbar, "7");
            // Value 7 must answer with a page that starts with a script opening the same URL in a
            // window named ViewLastOutput.
            Assert.StartsWith("<script>window.open('" + url + "', 'ViewLastOutput', '');</script>", s.Html);
            string reports = WebSession.RegistryValue("REPORTS_PATH");
            // The file is written under REPORTS_PATH with the name from the URL, and fetched over
            // HTTP only where ServesReports reports the folder as served.
            File.WriteAllText(reports + item + "-" + itemId + "-" + name + ".html", "<p>" + name + "</p>");
            if (WebSession.ServesReports(reports))
                Assert.Equal("<p>" + name + "</p>", s.Get(url));
        }

        [Fact]
        public void DeleteRemovesTheReportAndItsSelection()
        {
            string item = NewName(), name = NewName();
            int itemId = NewItem(item), id = NewReport(itemId, name);
            // A selection row for the report, which the delete must also remove.
            WebSession.Sql("INSERT INTO ReportXref (ReportItemId, WatchItemId) VALUES (@p0, @p1)", id, itemId);
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            s.PostBack(Tabs, "1");
            s.ClickRow(P + "gridWatchItemReportList", name);
            // The delete is posted through the panel bar with value 0.2, not the toolbar.
            s.PostBack(P + "RadPanelbar1", "0.2");
            Assert.DoesNotContain(Rows(s, "gridWatchItemReportList"), r => r.Contains(name));
            Assert.Null(WebSession.Sql("SELECT Id FROM ReportItem WHERE Id = @p0", id));
            Assert.Null(WebSession.Sql("SELECT Id FROM ReportXref WHERE ReportItemId = @p0", id));
        }

        [Fact]
        public void EmptyListShowsNoErrorAndActionsWithoutAReportDoNothing()
        {
            // Empties the report table so the standard list must render with no rows.
            WebSession.Sql("DELETE FROM ReportItem");
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            // Toolbar values 1 and 2 are posted with no report selected; the page must stay on
            // Default.aspx and show no exception text.
            s.PostBack(Toolbar, "1");
            s.PostBack(Toolbar, "2");
            Assert.EndsWith("/Reports/Default.aspx", s.Url.AbsolutePath);
            Assert.DoesNotContain("Exception", s.Html);
            Assert.Empty(Rows(s, "gridStandardReportList"));
        }

        [Fact]
        public void SelectionOfTheLastRowComesBackAsTheFirstWhenRowsAreGone()
        {
            // The selection is made on the report named last; the other report is then deleted
            // directly in the database, and after a reload the single remaining row must carry the
            // * selected mark.
            WebSession.Sql("DELETE FROM ReportItem");
            string first = NewName(), last = NewName();
            int gone = NewReport(NewItem("a" + first), first);
            NewReport(NewItem("b" + last), last);
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            s.ClickRow(P + "gridWatchItemReportList", last);
            WebSession.Sql("DELETE FROM ReportItem WHERE Id = @p0", gone);
            s.Get("/Reports/Default.aspx");
            Assert.StartsWith("*Completed|False|b" + last, Rows(s, "gridWatchItemReportList").Single());
        }

        [Fact]
        public void WizardLeadsToPropertiesForAllItemsAGroupOrSelectedItems()
        {
            string group = NewName();
            int groupId = NewItem(group, true);
            var s = WebSession.Admin();
            s.Get("/Reports/Default.aspx");
            s.PostBack(Toolbar, "0");
            // OK with the wizard's defaults must lead to a new report on All Watch Items
            // (ali=true) with no Selection tab link.
            s.Submit(P + "btnOK");
            Assert.EndsWith("/Reports/Properties.aspx?New=true&ss=false&ali=true&WatchItemId=" + AllWatchItems, s.Url.PathAndQuery);
            Assert.DoesNotContain(">Selection</a>", s.Html);
            s.Get("/Reports/NewSelection.aspx");
            // Choosing the group type and then submitting the group list with the group's id leads
            // to properties for that group, this time with a Selection tab.
            s.Submit(P + "btnOK", P + "type", "radioWatchGroup");
            s.Submit(P + "btnOK", P + "groupList", groupId.ToString());
            Assert.EndsWith("/Reports/Properties.aspx?New=true&WatchItemId=" + groupId + "&ss=false", s.Url.PathAndQuery);
            Assert.Contains(">Selection</a>", s.Html);
            s.Get("/Reports/NewSelection.aspx");
            // The single item type leads to the watch item selection page instead.
            s.Submit(P + "btnOK", P + "type", "radioSingle");
            Assert.EndsWith("/Reports/NewWatchItemSelection.aspx?New=true", s.Url.PathAndQuery);
        }

        [Fact]
        public void GroupSelectionWithNoVisibleGroupStaysOnOk()
        {
            // Every visible group is hidden and its DisplayOrder raised by 100000, so the finally
            // block can find the rows to restore even when an assertion fails.
            WebSession.Sql("UPDATE WatchGroup SET visible = 0, DisplayOrder = DisplayOrder + 100000 WHERE visible = 1");
            try
            {
                var s = WebSession.Open("/Reports/NewGroupSelection.aspx");
                // With no group to choose, OK must keep the page at status 200 on the same URL.
                s.Submit(P + "btnOK");
                Assert.Equal(200, s.Status);
                Assert.EndsWith("/Reports/NewGroupSelection.aspx", s.Url.AbsolutePath);
            }
            finally
            {
                WebSession.Sql("UPDATE WatchGroup SET visible = 1, DisplayOrder = DisplayOrder - 100000 WHERE DisplayOrder >= 100000");
            }
        }

        [Fact]
        public void ANewReportAfterAnAbandonedOneGetsANewIdAndAnEmptySelection()
        {
            var s = WebSession.Admin();
            // Opening a new report's properties creates a Pending ReportItem for admin; the
            // highest such id is the one just created.
            s.Get("/Reports/Properties.aspx?New=true&ss=false&ali=true&WatchItemId=" + AllWatchItems);
            int abandoned = Id("SELECT MAX(Id) FROM ReportItem WHERE Pending = 1 AND PendingUsername = 'admin'");
            // A selection row is attached to the abandoned report, so a later report that reused
            // its id would show it.
            WebSession.Sql("INSERT INTO ReportXref (ReportItemId, WatchItemId) VALUES (@p0, @p1)", abandoned, NewItem(NewName()));
            // Visiting the list must delete the abandoned report.
            s.Get("/Reports/Default.aspx");
            Assert.Null(WebSession.Sql("SELECT Id FROM ReportItem WHERE Id = @p0", abandoned));
            s.Get("/Reports/Properties.aspx?New=true&ss=false&ali=true&WatchItemId=" + AllWatchItems);
            int id = Id("SELECT MAX(Id) FROM ReportItem WHERE Pending = 1 AND PendingUsername = 'admin'");
            // The next new report must get a larger id and no ReportXref rows.
            Assert.True(id > abandoned);
            Assert.Null(WebSession.Sql("SELECT Id FROM ReportXref WHERE ReportItemId = @p0", id));
        }

        [Fact]
        public void NewReportKeepsEveryTabAndTheOrderOfItsFields()
        {
            string name = NewName();
            var s = WebSession.Admin();
            s.Get("/Reports/Properties.aspx?New=true&ss=false&ali=true&WatchItemId=" + AllWatchItems);
            int id = Id("SELECT MAX(Id) FROM ReportItem WHERE Pending = 1 AND PendingUsername = 'admin'");
            // __EVENTTARGET names the PDF radio, so the submit acts as that control's automatic
            // postback and carries the general tab's fields.
            s.Submit(null, "__EVENTTARGET", P + "typePDF", P + "type", "typePDF", P + "Name", name, P + "output", "outputInNotepad", P + "emailActive", "on");
            // Each tab switch posts the fields of the tab being left: the email fields belong to
            // the general tab, and the details and chart pairs go with the switches to tabs 2 and
            // 3. Before details are posted, reportFormat is expected at its summary default.
            s.PostBack(Tabs, "1", P + "emailAddresses", "a@example.com", P + "emailZipCompress", "on");
            Assert.Equal("Summary Report (General Statistics Only)", Fields(s)["reportFormat"]);
            // Pairs of field name and value; the Select calls below prefix each even entry, a
            // name, with P, so limitNumber becomes ctl00$ContentPlaceHolder2$limitNumber, and the
            // same pairs are read back later.
            var details = new[] { "reportFormat", "Top Slow Watch Items/Transactions", "optionsSuccesses", "on", "limits", "limitSet", "limitNumber", "50",
                "ColumnOrdering", "orderName", "ColumnOrdering2", "orderDescending", "DateRange", "dateRangeSpecific", "dateRangeLastNum", "3",
                "dateRangeLastSelection", "Hours", "dateRangeTimePeriodSelection", "4", "dateTimeStartDate", "2024-05-01 08:00", "dateTimeEndDate", "2024-05-02 09:30" };
            var chart = new[] { "chartGenerateChart", "on", "chartWidth", "800", "chartHeight", "300", "chartTypeTopFailing", "on" };
            s.PostBack(Tabs, "2", details.Select((v, i) => i % 2 == 0 ? P + v : v).ToArray());
            s.PostBack(Tabs, "3", chart.Select((v, i) => i % 2 == 0 ? P + v : v).ToArray());
            // The list buttons act on the posted list selection: URL/Host is added and moved up
            // once, and Date/Time is removed, giving the ShowFields value asserted below.
            s.Submit(P + "btnAdd", P + "fieldsAvailable", "URL/Host");
            s.Submit(P + "btnMoveUp", P + "fieldsShow", "URL/Host");
            s.Submit(P + "btnRemove", P + "fieldsShow", "Date/Time");
            s.Submit(P + "btnOK");
            Assert.EndsWith("/Reports/Default.aspx", s.Url.AbsolutePath);
            // OK must clear Pending and store the posted name on the same id.
            Assert.Equal(false, WebSession.Sql("SELECT Pending FROM ReportItem WHERE Id = @p0 AND [name] = @p1", id, name));
            Assert.Equal("Watch Item Name,Status,Response Time,URL/Host,Error Message", WebSession.Sql("SELECT ShowFields FROM ReportItem WHERE Id = @p0", id));

            // In the reopened report the values come back per tab: general on load, details on tab
            // 1, chart on tab 2 and the field lists on tab 3.
            s.Get("/Reports/Properties.aspx?WatchItemId=" + AllWatchItems + "&ReportItemId=" + id + "&new=false&ss=False");
            var general = Fields(s);
            // emailAddresses is trimmed before the comparison, so only its text counts.
            Assert.Equal(new[] { name, "outputInNotepad", "typePDF", "on", "on", "a@example.com" },
                new[] { general["Name"], general["output"], general["type"], general["emailActive"], general["emailZipCompress"], general["emailAddresses"].Trim() });
            s.PostBack(Tabs, "1");
            for (int i = 0; i < details.Length; i += 2) Assert.Equal(details[i + 1], Fields(s)[details[i]]);
            s.PostBack(Tabs, "2");
            for (int i = 0; i < chart.Length; i += 2) Assert.Equal(chart[i + 1], Fields(s)[chart[i]]);
            s.PostBack(Tabs, "3");
            // Reads the option texts of the fieldsShow list in page order, which must match the
            // stored order.
            string shown = Regex.Match(s.Html, "name=\"" + Regex.Escape(P) + "fieldsShow\".*?</select>", RegexOptions.Singleline).Value;
            Assert.Equal("Watch Item Name,Status,Response Time,URL/Host,Error Message", string.Join(",", Regex.Matches(shown, ">([^<]+)</option>").Cast<Match>().Select(m => m.Groups[1].Value)));
        }

        [Fact]
        public void SelectionAddsAndRemovesItemsAndOnlyOkSavesIt()
        {
            string group = NewName(), x = NewName(), y = NewName(), name = NewName();
            // x and y are the two members of the group the report is on.
            int groupId = NewItem(group, true), xId = NewItem(x), yId = NewItem(y);
            int groupRow = Id("SELECT WatchGroupId FROM WatchGroup WHERE WatchItemId = @p0", groupId);
            WebSession.Sql("INSERT INTO WatchGroupXref (WatchGroupId, WatchItemId) VALUES (@p0, @p1)", groupRow, xId);
            WebSession.Sql("INSERT INTO WatchGroupXref (WatchGroupId, WatchItemId) VALUES (@p0, @p1)", groupRow, yId);
            int id = NewReport(groupId, name);
            string url = "/Reports/Properties.aspx?WatchItemId=" + groupId + "&ReportItemId=" + id + "&new=false&ss=False";
            var s = WebSession.Admin();
            s.Get(url);
            s.PostBack(Tabs, "4");
            // RowIndex returns as text the zero-based index of the first row containing a pipe and
            // the name, or -1 if none; that index is posted as the grid's value, as a row click
            // sends it.
            s.Submit(P + "btnSelectionAdd", P + "gridAvailable", RowIndex(s, "gridAvailable", x));
            Assert.Contains(Rows(s, "gridSelection"), r => r.EndsWith("|" + x));
            // Cancel must discard the selection change, so no ReportXref row exists yet.
            s.Submit(P + "btnCancel");
            Assert.Null(WebSession.Sql("SELECT Id FROM ReportXref WHERE ReportItemId = @p0", id));

            s.Get(url);
            s.PostBack(Tabs, "4");
            // The group's tree node narrows the available grid to its two members.
            s.ClickNode(P + "treeManager", group);
            Assert.Equal(2, Rows(s, "gridAvailable").Length);
            // Adding both and then removing y leaves only x, and OK stores that as the single
            // ReportXref row.
            s.Submit(P + "btnSelectionAddAll");
            s.Submit(P + "btnSelectionRemove", P + "gridSelection", RowIndex(s, "gridSelection", y));
            s.Submit(P + "btnOK");
            Assert.Equal(xId, Id("SELECT WatchItemId FROM ReportXref WHERE ReportItemId = @p0", id));
            Assert.Equal(1, Id("SELECT COUNT(*) FROM ReportXref WHERE ReportItemId = @p0", id));
        }

        [Fact]
        public void DelimitedSettingsAreSavedAndShownAgain()
        {
            int groupId = NewItem(NewName(), true), id = NewReport(groupId, NewName(), 1);
            var s = WebSession.Admin();
            s.Get("/Reports/Properties.aspx?WatchItemId=" + groupId + "&ReportItemId=" + id + "&new=false&ss=False");
            // The settings button opens CSVSettings.aspx for the same report with New=False.
            s.Submit(P + "btnOutputDelimitedSettings");
            Assert.EndsWith("/Reports/CSVSettings.aspx?WatchItemId=" + groupId + "&ReportItemId=" + id + "&New=False", s.Url.PathAndQuery);
            // The checkbox is given null while Tab, the Other delimiter and # are set; OK returns
            // to the properties page.
            s.Submit(P + "btnOK", P + "rowDelimiter", "Tab", P + "chkFirstRowHasColumnNames", null, P + "FieldDelimiter", "btnOther", P + "txtOther", "#");
            Assert.EndsWith("/Reports/Properties.aspx", s.Url.AbsolutePath);
            s.Get("/Reports/CSVSettings.aspx?WatchItemId=" + groupId + "&ReportItemId=" + id);
            var fields = Fields(s);
            Assert.Equal(new[] { "Tab", "btnOther", "#" }, new[] { fields["rowDelimiter"], fields["FieldDelimiter"], fields["txtOther"] });
            // The unchecked box must be absent from the form fields, as browsers omit unchecked
            // checkboxes.
            Assert.False(fields.ContainsKey("chkFirstRowHasColumnNames"));
        }
    }
}
