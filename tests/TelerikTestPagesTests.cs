/*
 * Tests that open each page under /Test and read its state back from the HTML with regular
 * expressions. Tabs lists the captions of a tab strip, Rows one cell of each grid row, and
 * Disabled whether an input carries disabled="disabled". In Tabs and Rows a trailing "*" marks the
 * selected entry, so a whole strip or grid compares with one array. Postbacks name a control and
 * an argument, and the assertions check what the next render shows or hides.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>The Test pages, which exercise the Telerik stand-ins: tabs and page views, grids,
    /// the recurrence radios with their pickers, and the site checks.</summary>
    public class TelerikTestPagesTests
    {
        private const string P = "ctl00$ContentPlaceHolder2$";

        private static WebSession Open(string page)
        {
            // Checking the final path catches a redirect away from the test page before any
            // content check runs.
            var s = WebSession.Open("/Test/" + page);
            Assert.EndsWith("/Test/" + page, s.Url.AbsolutePath);
            return s;
        }

        /// <summary>
        /// Each tab link quotes the strip name and a numeric index, followed by a class attribute
        /// and the caption. A "*" is added when the class contains selected, giving for example {
        /// "General*", "Alarm" }.
        /// </summary>
        private static string[] Tabs(WebSession s, string strip) =>
            Regex.Matches(s.Html, Regex.Escape(strip) + "&#39;,&#39;\\d+&#39;\\)\" class=\"([^\"]*)\"[^>]*>([^<]*)<").Cast<Match>()
                .Select(m => m.Groups[2].Value + (m.Groups[1].Value.Contains("selected") ? "*" : "")).ToArray();

        /// <summary>The first cell of each grid row; the selected row marked with "*".</summary>
        private static string[] Rows(WebSession s, int cell = 0) =>
            Regex.Matches(s.Html, "<tr class=\"rg(Selected)?Row\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => Regex.Matches(m.Value, "<td>(.*?)</td>")[cell].Groups[1].Value + (m.Groups[1].Success ? "*" : "")).ToArray();

        /// <summary>
        /// Matches disabled="disabled" either before or after the id attribute within a single
        /// input tag, so attribute order does not matter.
        /// </summary>
        private static bool Disabled(WebSession s, string id) =>
            Regex.IsMatch(s.Html, "<input[^>]*disabled=\"disabled\"[^>]*id=\"" + id + "\"|<input[^>]*id=\"" + id + "\"[^>]*disabled=\"disabled\"");

        [Fact]
        public void TabStripShowsThePageViewOfTheClickedTab()
        {
            var s = Open("TestTabStrip.aspx");
            // Tab 0 starts out selected, and its page view holds DropDownList1.
            Assert.Equal(new[] { "General*", "Alarm" }, Tabs(s, P + "RadTabStrip1"));
            Assert.Contains("id=\"ctl00_ContentPlaceHolder2_DropDownList1\"", s.Html);
            s.PostBack(P + "RadTabStrip1", "1");   // its PageViewID "Pageview2" names PageView2 in another letter case
            Assert.Equal(new[] { "General", "Alarm*" }, Tabs(s, P + "RadTabStrip1"));
            Assert.Contains("id=\"ctl00_ContentPlaceHolder2_PageView2\"", s.Html);
            Assert.DoesNotContain("DropDownList1", s.Html);
            // A postback with no target checks that the chosen page view is kept across a plain
            // round trip.
            s.PostBack("", "");
            Assert.Contains("id=\"ctl00_ContentPlaceHolder2_PageView2\"", s.Html);
            // Going back to tab 0 brings DropDownList1 back.
            s.PostBack(P + "RadTabStrip1", "0");
            Assert.Contains("id=\"ctl00_ContentPlaceHolder2_DropDownList1\"", s.Html);
        }

        [Fact]
        public void ChoosingAFruitShowsItInTheLabel()
        {
            var s = Open("TestTabStrip2.aspx");
            // On this page the controls sit outside the content placeholder, so their names are
            // posted without the prefix. The list posts its new value as its own field.
            s.PostBack("DropDownList1", "", "DropDownList1", "bananas");
            Assert.Contains("<span id=\"Label1\">bananas</span>", s.Html);
            s.PostBack("RadTabStrip1", "1");
            Assert.Contains("<div id=\"PageView2\"", s.Html);
            // Label1 belongs to the first page view, so it disappears once PageView2 is shown.
            Assert.DoesNotContain("Label1", s.Html);
        }

        [Fact]
        public void PageViewGridsEachShowTheThreeRows()
        {
            var s = Open("TestPageview.aspx");
            // The page has two grids, and Rows collects rows from both in document order, so the
            // three names appear twice.
            Assert.Equal(new[] { "Alex", "Jordan", "Taylor", "Alex", "Jordan", "Taylor" }, Rows(s));
            Assert.Contains("<th>FirstName</th><th>LastName</th>", s.Html);
        }

        [Theory]
        [InlineData("TestRadioAjax.aspx")]
        [InlineData("Test-Telerik_test_page.aspx")]
        public void EachRecurrenceRadioShowsItsBlockAndSetsTheRange(string page)
        {
            var s = Open(page);
            var blocks = new[] { "Weekly", "Monthly", "Daily" };   // 013 starts with Daily checked
            foreach (string shown in blocks)
            {
                // Each radio posts itself as the target and sets the pattern field to its own id.
                // Afterwards only its div block is rendered, and both range end inputs stay
                // enabled.
                s.PostBack("recurrence" + shown, "", "pattern", "recurrence" + shown);
                foreach (string block in blocks)
                    Assert.Equal(block == shown, s.Html.Contains("id=\"div" + block + "\""));
                Assert.False(Disabled(s, "rangeEndByDate"));
                Assert.False(Disabled(s, "rangeEndAfterAmt"));
            }
            // Choosing no recurrence removes every block and disables the range inputs.
            s.PostBack("recurrenceNone", "", "pattern", "recurrenceNone");
            Assert.DoesNotContain("id=\"divDaily\"", s.Html);
            Assert.True(Disabled(s, "rangeEndByDate"));
            Assert.True(Disabled(s, "range10years"));
        }

        [Fact]
        public void GridRowClickSelectsTheRowAndTheSelectionSurvivesPostbacks()
        {
            var s = Open("TestGridAjax.aspx");
            // Cell 2 of each row holds the name used in these checks.
            Assert.Equal(new[] { "Anna", "Ben", "Clara" }, Rows(s, 2));
            // The argument rN selects row N counting from zero, so r2 marks Clara.
            s.PostBack("gridWatchList", "r2");
            Assert.Equal(new[] { "Anna", "Ben", "Clara*" }, Rows(s, 2));
            // A postback with no target must keep the selection.
            s.PostBack("", "");
            Assert.Equal(new[] { "Anna", "Ben", "Clara*" }, Rows(s, 2));
            s.PostBack("gridWatchList", "r0");
            Assert.Equal(new[] { "Anna*", "Ben", "Clara" }, Rows(s, 2));
        }

        [Fact]
        public void RegistryKeyFromConfIsFound()
        {
            // The page prints passed when the registry check succeeds.
            Assert.Contains("passed", Open("TestRegistry.aspx").Html);
        }

        [Fact]
        public void WebAppUserChecksPass()
        {
            string html = Open("testwebappuser.aspx").Html;
            // Tests 2 to 5 must each end in ": pass", and the word fail must not appear anywhere
            // on the page.
            Assert.Equal(4, Regex.Matches(html, "Test [2-5]: [^<]*: pass<").Count);
            Assert.DoesNotContain("fail", html);
        }
    }
}
