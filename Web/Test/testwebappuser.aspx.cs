/*
 * Renders a diagnostic page that runs numbered checks against the hosting environment and writes
 * each result as an HTML line: process identity and runtime version, database connection, a
 * one-row read and a registry read. The checks run in a fixed order, share the iTest counter and
 * pass one Util instance to both DBCore and ExRegistry.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PelvoTro;
using MelneTro;
using MelneTro.WebWatchBotObjects;

public partial class Test_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Post-increment in each Format call numbers the results 1, 2, 3 in output order.
        int iTest = 1;

        Response.Clear();

        Response.Write("<font size=+1 color=blue>Test Web Application Functions</font><br><br>");

        Response.Write(String.Format("Test {0}: Web App User: {1}\\{2}, .NET Runtime Version:{3}<br><br>", iTest++,
            Environment.UserDomainName, Environment.UserName, Environment.Version));

        Util oUtil = new Util();
        DBCore oDBCore = new DBCore(oUtil, null);

        Response.Write(String.Format("Test {0}: Initialize Database: {1}<br><br>", iTest++,
            oDBCore == null ? "fail" : "pass"));

        // Initialize must succeed before the query below; the connection string comes from the
        // "LocalSqlServer" configuration entry.
        Response.Write(String.Format("Test {0}: Connect to Database: {1}<br><br>", iTest++,
            oDBCore.Initialize(System.Configuration.ConfigurationManager.ConnectionStrings["LocalSqlServer"].ToString()) ? "pass" : "fail"));

        System.Data.SqlClient.SqlDataReader oReader = null;

        oReader = oDBCore.ExecuteQueryGetSqlDataReader("SELECT TOP 1 Id FROM WatchItem");

        // Only one of these three branches writes a line, which separates a failed query from an
        // empty result.
        if (oReader == null)
            Response.Write(String.Format("Test {0}: Read from the Database (ExecuteQueryGetSqlDataReader): {1}<br><br>",
                iTest++, oReader == null ? "fail" : "pass"));
        else if (!oReader.Read())
            Response.Write(String.Format("Test {0}: Read from the Database (oReader.Read): {1}<br><br>",
                iTest++, "fail"));
        else
        {
            Response.Write(String.Format("Test {0}: Read from the Database: pass<br><br>", iTest++));

            // Convert.ToInt32 throws if the Id text is not an integer.
            int iValue = Convert.ToInt32(oReader[0].ToString());
        }

        // The reader is closed whether or not a row was read.
        if (oReader != null)
            oReader.Close();

        string sValue = null;

        ExRegistry oRegistry = new ExRegistry(oUtil);

        // The key path appends "General" to the path WatchItem gives for "8.0", and sValue
        // receives LOG_TYPE by ref.
        if (!oRegistry.GetHKLMValueString(string.Format("{0}General", WatchItem.GetRegistryPath("8.0")), "LOG_TYPE", ref sValue))
            Response.Write(String.Format("Test {0}: Read from the Registry: fail<br><br>", iTest++));
        else
            Response.Write(String.Format("Test {0}: Read from the Registry: pass<br><br>", iTest++));

        Response.End();
    }
}
