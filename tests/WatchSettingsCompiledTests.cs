/*
 * Tests for the watch item settings pages under /Watch_Configuration. Each test seeds WatchItem
 * and related rows, opens a page, posts the form with Submit or PostBack, and then checks the
 * redirect target, the shown fields and the saved row. Item inserts a watch item and returns its
 * id, Q runs SQL, F adds the content placeholder prefix, and P turns alternating control ids and
 * values into posted fields. Escalation rule tests add WatchAlarm rows with Rule and open the list
 * built by Rules. They then check listed text, edits, additions and refused input against the
 * table.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>
    /// Watch item settings pages without markup (served by their compiled classes), Drive, chart
    /// options, database maintenance and escalation rules: each saves what the user sets.
    /// </summary>
    public class WatchSettingsCompiledTests
    {
        private static int Item(string url = null)
        {
            // The new id comes from MAX(Id), read in the same batch as the insert. A null url is
            // sent as DBNull.Value so the column gets SQL NULL.
            return Convert.ToInt32(WebSession.Sql("INSERT INTO WatchItem (DisplayName, WatchURL) VALUES ('item', @p0); SELECT MAX(Id) FROM WatchItem", (object)url ?? DBNull.Value));
        }

        private static object Q(string sql, params object[] parameters)
        {
            return WebSession.Sql(sql, parameters);
        }

        private static string F(string id)
        {
            return "ctl00$ContentPlaceHolder2$" + id;
        }

        /// <summary>Control IDs and values as posted field names and values.</summary>
        private static string[] P(params string[] idsAndValues)
        {
            // Even positions are control ids and get the prefix; odd positions are values and are
            // left as they are. For example, P("a", "1", "b", "2") gives { prefix + "a", "1",
            // prefix + "b", "2" }.
            return idsAndValues.Select((x, i) => i % 2 == 0 ? F(x) : x).ToArray();
        }

        private static WebSession Open(string page)
        {
            return WebSession.Open("/Watch_Configuration/" + page);
        }

        private static void AssertRedirected(WebSession session, string pathAndQuery)
        {
            // The path is unescaped so expected strings can be written with literal characters.
            // The query is part of the comparison, including the casing of its names such as
            // watchItemId and new.
            Assert.Equal("/Watch_Configuration/" + pathAndQuery, Uri.UnescapeDataString(session.Url.PathAndQuery));
        }

        [Fact]
        public void PerformanceCounterIsSavedAndScaleOneReloadsAsOne()
        {
            int id = Item();
            // New=True on the way in comes back as new=True in the redirect.
            var s = Open("SettingsPerformanceCounters.aspx?WatchItemId=" + id + "&New=True");
            s.Submit(F("btnOK"), P("perfComputer", "SRV01", "perfCounterName", @"\Processor(_Total)\% Processor Time",
                "perfCheckOperand", "equal to", "perfCheckValue", "80.5", "perfScale", "1.0"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=True");
            // The operand text "equal to" is stored as 1, and the scale 1.0 as 1.
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchPerf WHERE WatchItemId = @p0 AND PerfScale = 1 AND PerfCheckValue = 80.5 AND PerfCheckOperand = 1", id)));
            // WatchURL is the computer name followed directly by the counter path.
            Assert.Equal(@"SRV01\Processor(_Total)\% Processor Time", Q("SELECT WatchURL FROM WatchItem WHERE Id = @p0", id));
            s.Get("/Watch_Configuration/SettingsPerformanceCounters.aspx?WatchItemId=" + id);
            // On reload the scale shows as 1.0, not 1, even though the stored value is whole.
            Assert.Equal("1.0", s.FormFields()[F("perfScale")]);
            Assert.Equal("SRV01", s.FormFields()[F("perfComputer")]);
        }

        [Fact]
        public void PerformanceCounterRefusesAnInvalidCheckValue()
        {
            int id = Item();
            var s = Open("SettingsPerformanceCounters.aspx?WatchItemId=" + id);
            // A check value that is not a number stops the save: the page shows the error and no
            // WatchPerf row is written.
            s.Submit(F("btnOK"), P("perfComputer", "SRV01", "perfCounterName", "counter", "perfCheckValue", "lots"));
            Assert.Contains("Invalid check value.", s.Html);
            Assert.Equal(0, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchPerf WHERE WatchItemId = @p0", id)));
        }

        [Fact]
        public void SnmpSettingsAreSaved()
        {
            int id = Item();
            var s = Open("SettingsSNMP.aspx?WatchItemId=" + id + "&New=False");
            // Posted values are stored differently from how they are sent: snmpVersion 2 is stored
            // as 1, and "less than" as 0. Data type and auth type keep the posted 1, and the
            // checkbox value "on" becomes 1.
            s.Submit(F("btnOK"), P("snmpVersion", "2", "snmpAgent", "10.0.0.5", "snmpOID", "1.3.6.1.2.1.1.3.0", "snmpDataType", "1",
                "snmpCommunity", "private", "snmpAuthType", "1", "snmpCheckOperand", "less than", "snmpCheckValue", "100", "snmpCheckActive", "on"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=False");
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchSnmp WHERE WatchItemId = @p0 AND SnmpVersion = 1 AND SnmpDataType = 1 AND SnmpAuthType = 1 " +
                "AND SnmpCheckActive = 1 AND SnmpCheckOperand = 0 AND SnmpCheckValue = '100' AND SnmpCommunity = 'private'", id)));
            // WatchURL joins the agent and the OID with " - ".
            Assert.Equal("10.0.0.5 - 1.3.6.1.2.1.1.3.0", Q("SELECT WatchURL FROM WatchItem WHERE Id = @p0", id));
        }

        [Fact]
        public void ProcessIsSavedEvenWithABraceInItsName()
        {
            int id = Item();
            // With watchType=13 the page heading reads Process Settings.
            var s = Open("SettingsProcess.aspx?WatchItemId=" + id + "&New=True&watchType=13");
            Assert.Contains(">Process</span>&nbsp;Settings", s.Html);
            // The name contains {0}, so the test checks that it is stored and placed into WatchURL
            // literally, giving w3wp{0} (SRV01).
            s.Submit(F("btnOK"), P("procComputer", "SRV01", "procName", "w3wp{0}", "procCpuUsage", "50", "procMemoryValue", "200",
                "procMemoryUOM", "1", "procThreadCount", "10"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=True");
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchProc WHERE WatchItemId = @p0 AND ProcName = 'w3wp{0}' AND ProcCpuUsage = 50 AND ProcMemoryValue = 200 AND ProcMemoryUOM = 1", id)));
            Assert.Equal("w3wp{0} (SRV01)", Q("SELECT WatchURL FROM WatchItem WHERE Id = @p0", id));
        }

        [Fact]
        public void DriveKeepsTerabytesAndRescalesOnUnitChange()
        {
            int id = Item();
            var s = Open("SettingsDrive.aspx?WatchItemId=" + id + "&New=True");
            // Only the letter and three sizes are posted, so the unit lists keep the values the
            // page rendered.
            s.Submit(F("btnOK"), P("letter", "C:", "total", "4096", "free", "2", "available", "1"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=True");
            // The stored Total is the posted 4096 times 2^20, which is 4294967296. That is past
            // the Int32 range, which is why the value is read as Int64.
            Assert.Equal(4096L << 20, Convert.ToInt64(Q("SELECT Total FROM WatchDrive WHERE WatchItemId = @p0", id)));
            Assert.Equal("C:", Q("SELECT WatchURL FROM WatchItem WHERE Id = @p0", id));
            s.Get("/Watch_Configuration/SettingsDrive.aspx?WatchItemId=" + id);
            Assert.Equal("4096", s.FormFields()[F("total")]);
            // Switching totalUOM to 0 rescales the shown value, so 4096 becomes 4294967296.
            s.PostBack(F("totalUOM"), null, F("totalUOM"), "0");
            Assert.Equal((4096L << 20).ToString(), s.FormFields()[F("total")]);
        }

        [Fact]
        public void DriveUnitChangesWithAnEmptySizeAndRefusesAFractionBeforeDeleting()
        {
            int id = Item();
            var s = Open("SettingsDrive.aspx?WatchItemId=" + id + "&New=True");
            foreach (string size in new[] { "total", "free", "available" })
            {
                // Changing each unit list while its size box is empty must not fail, and the box
                // comes back as 0.
                s.PostBack(F(size + "UOM"), null, F(size + "UOM"), "1", F(size), "");
                Assert.Equal(200, s.Status);
                Assert.Equal("0", s.FormFields()[F(size)]);
            }
            // The check at the end expects this 10 to be stored as 10 << 10, which is 10240.
            s.Submit(F("btnOK"), P("letter", "D:", "total", "10"));
            s.Get("/Watch_Configuration/SettingsDrive.aspx?WatchItemId=" + id);
            // A fractional size is refused with a message, and the Total already stored is left
            // unchanged.
            s.Submit(F("btnOK"), P("total", "1.5"));
            Assert.Equal(200, s.Status);
            Assert.Contains("Sizes must be whole numbers.", s.Html);
            Assert.Equal(10L << 10, Convert.ToInt64(Q("SELECT Total FROM WatchDrive WHERE WatchItemId = @p0", id)));
        }

        [Fact]
        public void TraceRouteSettingsAreSaved()
        {
            int id = Item();
            var s = Open("SettingsTraceRoute.aspx?WatchItemId=" + id + "&New=False");
            s.Submit(F("btnOK"), P("tracertHopLimit", "30", "tracertHopTimeout", "5"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=False");
            // Both posted values are stored exactly as typed.
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchTracert WHERE WatchItemId = @p0 AND TracertHopLimit = 30 AND TracertHopTimeout = 5", id)));
        }

        [Fact]
        public void TraceRouteWithoutSavedSettingsShowsTheDefaults()
        {
            // With no WatchTracert row, the form shows a hop limit of 64 and a timeout of 10.
            var s = Open("SettingsTraceRoute.aspx?WatchItemId=" + Item() + "&New=False");
            Assert.Equal("64", s.FormFields()[F("tracertHopLimit")]);
            Assert.Equal("10", s.FormFields()[F("tracertHopTimeout")]);
        }

        [Fact]
        public void SessionIdIsTakenFromTheStepTheUserPicks()
        {
            // The transaction's two steps are separate watch items whose WatchURL holds each
            // step's address. Only the second step carries a session id.
            int id = Item(), first = Item("http://shop/login.aspx"), second = Item("http://shop/cart.aspx?sessionId=123498&name=one");
            int transaction = Convert.ToInt32(Q("INSERT INTO Transactions (WatchItemId, DisplayName) VALUES (@p0, 'shop'); SELECT MAX(TransactionId) FROM Transactions", id));
            // ExecutionOrder 0 and 1 put the login step first and the cart step second.
            Q("INSERT INTO TransactionsXref (TransactionId, WatchItemId, ExecutionOrder) VALUES (@p0, @p1, 0), (@p0, @p2, 1)", transaction, first, second);
            var s = Open("TransactionSessionIdSettings.aspx?WatchItemId=" + id + "&TransactionId=" + transaction + "&New=False");
            // Picking row 1, the second step, copies its URL into the template box.
            s.PostBack(F("gridTransactionSteps"), "r1");
            Assert.Equal("http://shop/cart.aspx?sessionId=123498&name=one", s.FormFields()[F("sessionTemplate")]);
            // The posted template puts {Session Id} in place of the session part of the URL.
            s.Submit(F("btnOK"), P("sessionTemplate", "http://shop/cart.aspx?{Session Id}&name=one", "detectSessionInRedirect", "on"));
            Assert.EndsWith("/TransactionProperties.aspx?watchItemId=" + id + "&new=False", s.Url.PathAndQuery);
            // The save stores start step 1, the replaced text sessionId=123498 encoded through
            // PelvoTro.Base64, and the template as typed.
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM Transactions WHERE TransactionId = @p0 AND SessionStartStep = 1 AND SessionId = @p1 " +
                "AND SessionTemplate = 'http://shop/cart.aspx?{Session Id}&name=one' AND DetectSessionInRedirect = 1", transaction, PelvoTro.Base64.ToBase64("sessionId=123498"))));
        }

        [Fact]
        public void ChartOptionsAreSavedPerWatchItem()
        {
            int id = Item();
            var s = Open("ChartOptions.aspx?WatchItemId=" + id);
            // DateRangeLast is stored as type 1, Days as unit 2 and GroupingMonthByDay as 1.
            // Checkbox fields posted as "on" become 1.
            s.Submit(F("btnOK"), P("DateRange", "DateRangeLast", "DateNumber", "3", "DateNumberUOM", "Days", "GroupData", "on",
                "Grouping", "GroupingMonthByDay", "ShowTrend", "on"));
            // Saving chart options returns to Manager.aspx, not to the item's properties page.
            Assert.Equal("/Watch_Configuration/Manager.aspx", s.Url.AbsolutePath);
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM SettingsChart WHERE WatchItemId = @p0 AND DateRangeType = 1 AND DateNumber = 3 " +
                "AND DateNumberUOM = 2 AND GroupData = 1 AND [Grouping] = 1 AND ShowTrend = 1", id)));
            // On reload the radio choices show by their control ids, and the number shows as text.
            s.Get("/Watch_Configuration/ChartOptions.aspx?WatchItemId=" + id);
            var fields = s.FormFields();
            Assert.Equal("DateRangeLast", fields[F("DateRange")]);
            Assert.Equal("GroupingMonthByDay", fields[F("Grouping")]);
            Assert.Equal("3", fields[F("DateNumber")]);
        }

        [Fact]
        public void ChartOptionsNeedTheNumberAndDatesOnlyForTheirOwnRange()
        {
            int id = Item();
            var s = Open("ChartOptions.aspx?WatchItemId=" + id);
            // The number is checked only for the Last range, and the start and end dates only for
            // the Specific range. Either failure leaves SettingsChart without a row.
            s.Submit(F("btnOK"), P("DateRange", "DateRangeLast", "DateNumber", "many"));
            Assert.Contains("The number of the date range must be a whole number.", s.Html);
            s.Submit(F("btnOK"), P("DateRange", "DateRangeSpecific", "DateNumber", "", "DateTimeStart", ""));
            Assert.Contains("The start and end of the date range must be dates.", s.Html);
            Assert.Equal(0, Convert.ToInt32(Q("SELECT COUNT(*) FROM SettingsChart WHERE WatchItemId = @p0", id)));
            // The time period range ignores the empty number and dates, and saves type 0 with the
            // number 1.
            s.Submit(F("btnOK"), P("DateRange", "DateRangeTimePeriod", "DateNumber", "", "DateTimeStart", ""));
            Assert.Equal("/Watch_Configuration/Manager.aspx", s.Url.AbsolutePath);
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM SettingsChart WHERE WatchItemId = @p0 AND DateRangeType = 0 AND DateNumber = 1", id)));
        }

        [Fact]
        public void DatabaseMaintenanceIsScheduled()
        {
            int id = Item();
            int schedule = Convert.ToInt32(Q("INSERT INTO ScheduleItem (WatchItemId) VALUES (@p0); SELECT MAX(ScheduleItemId) FROM ScheduleItem", id));
            var s = Open("ScheduleDatabaseMaintenance.aspx?WatchItemId=" + id + "&New=False&ScheduleItemId=" + schedule + "&retUrl=Manager.aspx");
            // With no saved settings, the remove count shows 30.
            Assert.Equal("30", s.FormFields()[F("txtRemoveNum")]);
            s.Submit(F("btnOK"), P("chkRemove", "on", "txtRemoveNum", "14", "removeUOM", "1", "chkCompressAndRepair", "on"));
            // The redirect writes retUrl as returl and carries the schedule item id in the query.
            AssertRedirected(s, "ScheduleItemProperties.aspx?watchItemId=" + id + "&new=False&scheduleItemId=" + schedule + "&returl=Manager.aspx");
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM ScheduleItem WHERE ScheduleItemId = @p0 AND [Remove] = 1 AND RemoveNum = 14 AND RemoveUOM = 1 AND CompressAndRepair = 1", schedule)));
        }

        private static string Rules(int id)
        {
            // Escalation rules page for one item, with its properties page as the return address.
            return "WatchAlarmAdvanced.aspx?WatchItemId=" + id + "&New=False&retUrl=WatchItemProperties.aspx";
        }

        private static void Rule(int id, int type, int amount, int interval, int unit, string columns = "", string values = "")
        {
            // columns and values are appended as raw SQL text, each starting with a comma, so a
            // rule can set optional alert columns. The five fixed values are bound as @p0 to @p4.
            Q("INSERT INTO WatchAlarm (WatchItemId, [Type], AlarmAmt, [Interval], IntervalUOM" + columns + ") VALUES (@p0, @p1, @p2, @p3, @p4" + values + ")",
                id, type, amount, interval, unit);
        }

        [Fact]
        public void EscalationRulesAreListedWithTheirActionsAndDeleted()
        {
            int id = Item();
            // Type 0 rules are listed under Consecutive Failures. IntervalUOM 2 is shown as
            // minutes and 3 as hours, and the active alert gives the action text.
            Rule(id, 0, 2, 30, 2, ", AlertEmailActive", ", 1");
            Rule(id, 0, 5, 1, 3, ", AlertVisualActive, AlertVisualText", ", 1, 'Down'");
            var s = Open(Rules(id));
            Assert.Contains("Consecutive Failures", s.Html);
            Assert.Matches(">2</td><td>30 minute\\(s\\)</td><td>Send Email Alert</td>", s.Html);
            Assert.Matches(">5</td><td>1 hour\\(s\\)</td><td>Visual Alert</td>", s.Html);
            // Delete with no row picked removes the rule with AlarmAmt 2, which leaves 5 as the
            // smallest.
            s.Submit(F("btnDelete"));
            Assert.Equal(5, Convert.ToInt32(Q("SELECT MIN(AlarmAmt) FROM WatchAlarm WHERE WatchItemId = @p0", id)));
            s.Submit(F("btnOK"));
            AssertRedirected(s, "WatchItemProperties.aspx?watchItemId=" + id + "&new=False");
        }

        [Fact]
        public void SwitchedOffEmailWithAddressesIsNotListedAsAnAction()
        {
            int id = Item();
            // An address alone does not make Send Email Alert appear: with AlertEmailActive set to
            // 0, the actions cell is empty.
            Rule(id, 0, 2, 30, 2, ", AlertEmailActive, AlertEmailAddresses", ", 0, 'ops@example.com'");
            var s = Open(Rules(id));
            Assert.Matches(">2</td><td>30 minute\\(s\\)</td><td></td>", s.Html);
        }

        [Fact]
        public void EditAndDeleteOnAnEmptyGridKeepThePage()
        {
            var s = Open(Rules(Item()));
            // With no rows, Edit and Delete have to leave the page working and answer 200.
            s.Submit(F("btnEdit"));
            Assert.Equal(200, s.Status);
            s.Submit(F("btnDelete"));
            Assert.Equal(200, s.Status);
            Assert.Contains("Escalation Rules", s.Html);
        }

        [Fact]
        public void SelectedRuleIsEdited()
        {
            int id = Item();
            Rule(id, 0, 2, 30, 2);
            Rule(id, 0, 4, 1, 1);
            var s = Open(Rules(id));
            // Posting 1 as the grid's field selects the second rule, so the configure page opens
            // with AlarmAmt 4.
            s.Submit(F("btnEdit"), F("EscalationRulesGrid"), "1");
            Assert.EndsWith("/WatchAlarmAdvancedConfigure.aspx", s.Url.AbsolutePath);
            Assert.Equal("4", s.FormFields()[F("alarmAmt")]);
            // Hours is saved as IntervalUOM 3, and saving returns to the rules list.
            s.Submit(F("btnOK"), P("alarmAmt", "6", "interval", "10", "intervalUOM", "Hours"));
            Assert.EndsWith("/WatchAlarmAdvanced.aspx", s.Url.AbsolutePath);
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchAlarm WHERE WatchItemId = @p0 AND AlarmAmt = 6 AND [Interval] = 10 AND IntervalUOM = 3", id)));
        }

        [Fact]
        public void FirstRuleIsAddedFromAnEmptyGrid()
        {
            int id = Item();
            var s = Open(Rules(id));
            s.Submit(F("btnNew"));
            Assert.EndsWith("/WatchAlarmAdvancedConfigure.aspx", s.Url.AbsolutePath);
            // A new rule on an empty grid starts at AlarmAmt 1.
            Assert.Equal("1", s.FormFields()[F("alarmAmt")]);
            s.Submit(F("btnOK"), P("interval", "45", "intervalUOM", "Seconds"));
            // Seconds is saved as IntervalUOM 1, and a new rule is listed with Send Email Alert.
            Assert.Matches(">1</td><td>45 second\\(s\\)</td><td>Send Email Alert</td>", s.Html);
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchAlarm WHERE WatchItemId = @p0 AND AlarmAmt = 1 AND [Interval] = 45 AND IntervalUOM = 1", id)));
        }

        [Fact]
        public void RulesAreAddedAndEditedForTheAlarmTypeShown()
        {
            int id = Item();
            // The item has one rule of type 1 and one of type 0, and the list shows Consecutive
            // Failures, the type 0 rules.
            Rule(id, 1, 3, 1, 1);
            Rule(id, 0, 2, 1, 1);
            var s = Open(Rules(id));
            s.Submit(F("btnEdit"));
            s.Submit(F("btnOK"), P("alarmAmt", "3"));
            Assert.Contains("Consecutive Failures", s.Html);
            s.Submit(F("btnNew"));
            s.Submit(F("btnOK"), P("alarmAmt", "4"));
            Assert.Contains("Consecutive Failures", s.Html);
            // The edit and the new rule are both saved as type 0, with counts 3 and 4.
            Assert.Equal(2, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchAlarm WHERE WatchItemId = @p0 AND [Type] = 0 AND AlarmAmt IN (3, 4)", id)));
        }

        [Fact]
        public void ConsecutiveCountAlreadyUsedIsRefused()
        {
            int id = Item();
            Rule(id, 1, 1, 1, 1);
            // Opened directly for type 1 with count 1 already taken, the page proposes 2.
            var s = Open("WatchAlarmAdvancedConfigure.aspx?watchItemId=" + id + "&new=False&alarmType=1&watchAlarmId=0&retUrl=WatchItemProperties.aspx");
            Assert.Equal("2", s.FormFields()[F("alarmAmt")]);
            // Posting 1 again is refused, and no row is added.
            s.Submit(F("btnOK"), P("alarmAmt", "1"));
            Assert.Contains("Value already represented.", s.Html);
            Assert.Equal(1, Convert.ToInt32(Q("SELECT COUNT(*) FROM WatchAlarm WHERE WatchItemId = @p0", id)));
        }

        [Fact]
        public void RememberedRuleDoesNotBreakAnEmptyGrid()
        {
            int id = Item(), other = Item();
            Rule(id, 0, 2, 30, 2);
            var s = Open(Rules(id));
            // Edit is clicked on one item's rules before the empty rules list of another item is
            // opened. That list must still render and answer 200.
            s.Submit(F("btnEdit"));
            s.Get("/Watch_Configuration/" + Rules(other));
            Assert.Equal(200, s.Status);
            Assert.Contains("Escalation Rules", s.Html);
        }
    }
}
