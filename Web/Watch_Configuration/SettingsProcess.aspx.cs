using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Data.SqlClient;
using Telerik.WebControls;


/// <summary>
/// ASP.NET code-behind for the Process/Service monitor Settings configuration page
/// </summary>
public partial class Watch_Configuration_SettingsPerformanceCounters : System.Web.UI.Page
{
    /// <summary>
    /// Handles the page load event
    /// </summary>
    /// <param name="sender">Object that sends this event</param>
    /// <param name="e">Event parameters</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The three labels are set on every load, so the same page text appears in the heading and
        // in both name prompts.
        watchType.Text = "Process/Service";
        watchType2.Text = "Process/Service";
        watchType3.Text = "Process/Service";
    }

    /// <summary>
    /// Handles the click event for OK button
    /// </summary>
    /// <param name="sender">Object that sends this event</param>
    /// <param name="e">Event parameters</param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if ((ExAppSettings.SecurityMgmtAllowed == false) && (ExAppSettings.OperationsMgmtAllowed == false))
        {
            // Response.Redirect(string) ends the request here, so a user without security or
            // operations rights never reaches the save below.
            Response.Redirect("AdminAccess.aspx");
        }
        {
            // Get current user ID
            Guid userId;
            // If the current user ID cannot be found, nothing is saved and there is no redirect,
            // so the page simply renders again.
            if (ExAppSettings.GetCurrentUserId(out userId))
            {

                // The validators already require the name, but an empty name still skips the save
                // and the redirect.
                if (procName.Text != "")
                {

                    // Perform task for Save
                    if (this.Request.QueryString["procId"] == null)
                    {

                        // Add monitor record for user
                        Guid mntrId;
                        // int.Parse throws on blank or non-integer text such as "1.5" or "", so
                        // the numeric boxes must hold whole numbers. The unit value 0, 1 or 2
                        // stands for KB, MB or GB. The redirect below runs even when the add
                        // fails.
                        if (ExDataAccess.AddMonitorRecord(userId, (short)MonitorTypeCodes.ProcessService, out mntrId))
                        {

                            // Save process specific settings
                            ExDataAccess.AddProcWatchRecord(mntrId, procName.Text, procComputer.Text,
                                procRunning.Checked, procCpuUsageOperand.Text, int.Parse(procCpuUsage.Text),
                                procMemoryOperand.Text, int.Parse(procMemoryValue.Text), int.Parse(procMemoryUOM.SelectedValue),
                                procThreadCountOperand.Text, int.Parse(procThreadCount.Text));
                        }

                        // Redirect back to Operations page
                        Response.Redirect("../Watch_Operations/Operations.aspx", true);

                    }

                    // Perform task for Update
                    else
                    {

                        // Get monitor ID of record to update
                        Int32 procId;
                        // A procId that is not an integer skips the update, but the user is still
                        // sent back to Operations.
                        if (Int32.TryParse(this.Request.QueryString["procId"], out procId))
                        {

                            Guid mntrId;
                            // The query-string ID is looked up to get the monitor ID the update is
                            // keyed on. If no record is found, nothing is changed.
                            if (ExDataAccess.GetProcWatchRecord(procId, out mntrId))
                            {

                                // Update watch record for process
                                ExDataAccess.UpdateProcWatchRecord(mntrId, procName.Text, procComputer.Text,
                                    procRunning.Checked, procCpuUsageOperand.Text, int.Parse(procCpuUsage.Text),
                                    procMemoryOperand.Text, int.Parse(procMemoryValue.Text), int.Parse(procMemoryUOM.SelectedValue),
                                    procThreadCountOperand.Text, int.Parse(procThreadCount.Text));
                            }
                        }

                        // Redirect back to Operations
                        Response.Redirect("../Watch_Operations/Operations.aspx", true);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Handles the click event for Cancel button
    /// </summary>
    /// <param name="sender">Object that sends this event</param>
    /// <param name="e">Event parameters</param>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Redirect back to Operations
        Response.Redirect("../Watch_Operations/Operations.aspx", true);
    }
}
