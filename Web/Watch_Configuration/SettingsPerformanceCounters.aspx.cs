/*
 * Edits the performance-counter settings of one watch item, whose id and New flag come from the
 * query string on every request. On first load it reads the item's WatchPerf row into the
 * computer, counter, scale, operand and check-value controls. OK replaces that row with the
 * entered values, copies computer plus counter name into the item's WatchUrl and returns to the
 * properties page. Cancel returns without writing. Any failed database step shows the database
 * layer's last error and stops.
 */
using System;
using System.Web.UI;
using Telerik.WebControls;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Watch_Configuration_SettingsPerformanceCounters : System.Web.UI.Page
{
    long    m_lWatchItemId;
    bool    m_bNew;

	/// <summary>
	/// Runs on postbacks too, so the id and flag are set before the button handlers use them.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
        m_bNew				= Convert.ToBoolean(Request["New"]);
        // A missing WatchItemId converts to 0 and a missing New to false.
        m_lWatchItemId      = Convert.ToInt32(Request["WatchItemId"]);

		// Must run before any query through m_oDBCore.
		Master.InitializeDB();

		// First time to the page
        if (!IsPostBack)
        {
            SqlDataReader   reader      = null;
            
            String sSql = "SELECT [Id] " +
	                        ",[PerfComputer] " +
	                        ",[PerfCounterName] " +
	                        ",[PerfScale] " +
	                        ",[PerfScaleDecimals] " +
	                        ",[PerfCheckValue] " +
	                        ",[PerfCheckOperand] " +
	                        "FROM [WatchPerf] " + 
                            " WHERE WatchItemId = " + m_lWatchItemId;

			reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSql);
			if (Master.m_oDBCore.GetLastError() != null)
			{
				Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
				return;
			}

			// Only the first row is used; with no row the controls keep their defaults.
			if (reader.Read())
			{
				if (reader != null)
				{
				    if (reader.HasRows)
				    {
					    double dScale = Convert.ToDouble(reader["perfScale"].ToString());
    					
					    perfComputer.Text = reader["PerfComputer"].ToString();
					    perfCounterName.Text = reader["PerfCounterName"].ToString();

					    // Stored scales are matched exactly against the list values, so 0.00001
					    // selects "0.00001".
					    if (dScale == .00001)
						    perfScale.Items.FindByValue("0.00001").Selected = true;
					    if (dScale == .000001)
						    perfScale.Items.FindByValue("0.000001").Selected = true;
					    if (dScale == .0000001)
						    perfScale.Items.FindByValue("0.0000001").Selected = true;
					    if (dScale == 100000)
						    perfScale.Items.FindByValue("100000.0").Selected = true;
					    if (dScale == 1000000)
						    perfScale.Items.FindByValue("1000000.0").Selected = true;
					    if (dScale == 1)
						    perfScale.Items.FindByValue("1.0").Selected = true;
    						
					    // Covers other scales through their current-culture text, so 1000 selects
					    // an item valued "1000" if the list has one.
					    if (perfScale.Items.FindByValue(dScale.ToString()) != null)
						    perfScale.Items.FindByValue(dScale.ToString()).Selected = true;
    	
					    // The operand is stored as the position of the list item, not as its text.
					    perfCheckOperand.SelectedIndex = Convert.ToInt32(reader["PerfCheckOperand"].ToString());
					    perfCheckValue.Text = reader["PerfCheckValue"].ToString();
				    }
				}
			}
			reader.Close();
        }
    }	

    protected void btnOK_Click(object sender, System.EventArgs e)
    {
        String      sSql = null;

        double dCheckValue;
        // Invariant culture means "2.5" parses and "2,5" does not.
        if (!Double.TryParse(perfCheckValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dCheckValue))
        {
            Master.ErrorMessageText = "Invalid check value.";
            return;
        }

        // Doubling quotes keeps each value inside its SQL literal: a'b becomes a''b.
        String sComputer = perfComputer.Text.Replace("'", "''");
        String sCounterName = perfCounterName.Text.Replace("'", "''");

		// Update Perf Counter
		sSql = String.Format("DELETE FROM WatchPerf WHERE WatchItemId = " + m_lWatchItemId);
		// Deleting first means the insert below leaves a single row for the item.
		if (!Master.m_oDBCore.ExecuteQuery(sSql))
		{
			Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
			return;
		}
		
        // Insert Perf Counter
        sSql = String.Format("INSERT INTO [WatchPerf] " +
            "([WatchItemId] " +
            ",[PerfComputer] " +
            ",[PerfCounterName] " +
            ",[PerfScale] " +
            ",[PerfCheckValue] " +
            ",[PerfCheckOperand]) " +
            "VALUES " +
            "({0} " +
            ",'{1}' " +
            ",'{2}' " +
            ",{3} " +
            ",{4} " +
            ",{5} " +
            ")",
            m_lWatchItemId,
            sComputer, 
            sCounterName, 
            perfScale.Items[perfScale.SelectedIndex].Value, 
            dCheckValue.ToString("R", CultureInfo.InvariantCulture), 
            perfCheckOperand.SelectedIndex);
            
        // The "R" format writes the check value at full precision with a dot as separator.
        if (!Master.m_oDBCore.ExecuteQuery(sSql))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

		// Update WatchItem
		sSql = "UPDATE WatchItem " +
						"SET [WatchUrl] = '" + sComputer + sCounterName + "' " +
						"WHERE Id = " + m_lWatchItemId;

		// WatchUrl is the two escaped strings joined without a separator.
		if (!Master.m_oDBCore.ExecuteQuery(sSql))
		{
			Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
			return;
		}

        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }


    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        // Carries the same id and New flag back, as OK does after saving.
        Response.Redirect(String.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }    
    
}
