/*
 * Code-behind for a recurrence form: each recurrence radio-button handler shows at most one of the
 * daily, weekly or monthly panels and switches the range controls on or off through OnChangeRange,
 * while the OK and Cancel handlers do nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;



public partial class test_test_telerik_test_page_aspx : System.Web.UI.Page
{
    protected void btnOK_Click(object sender, EventArgs e)
    {
       
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        
    }
    /// <summary>
    /// Sets all five end-of-range controls to the same Enabled state, so they can only be edited
    /// while a recurrence pattern is selected.
    /// </summary>
    protected void OnChangeRange(bool bEnabled)
    {
        range10years.Enabled = bEnabled;
        rangeEndAfter.Enabled = bEnabled;
        rangeEndAfterAmt.Enabled = bEnabled;
        rangeEndBy.Enabled = bEnabled;
        rangeEndByDate.Enabled = bEnabled;
    }
    protected void recurrenceNone_CheckedChanged(object sender, EventArgs e)
    {
        // With no recurrence, the range controls are disabled and every pattern panel is hidden.
        OnChangeRange(false);
        divDaily.Visible = false;
        divWeekly.Visible = false;
        divMonthly.Visible = false;

    }
    protected void recurrenceDaily_CheckedChanged(object sender, EventArgs e)
    {
        // Each pattern handler enables the range controls and shows only its own panel.
        OnChangeRange(true);
        divDaily.Visible = true;
        divWeekly.Visible = false;
        divMonthly.Visible = false;

    }
    protected void recurrenceWeekly_CheckedChanged(object sender, EventArgs e)
    {
        OnChangeRange(true);
        divDaily.Visible = false;
        divWeekly.Visible = true;
        divMonthly.Visible = false;
    }
    protected void recurrenceMonthly_CheckedChanged(object sender, EventArgs e)
    {
        OnChangeRange(true);
        divDaily.Visible = false;
        divWeekly.Visible = false;
        divMonthly.Visible = true;

    }
}
