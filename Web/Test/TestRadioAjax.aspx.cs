/*
 * Shows the recurrence settings that match the chosen pattern. When the user picks a pattern radio
 * button, its handler shows only that pattern's panel (daily, weekly or monthly) and turns the
 * range-of-recurrence controls on. Picking None hides all three panels and turns the range
 * controls off.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP {
public partial class test_testradioajax_aspx : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because on postbacks the posted form data restores the
        // radio button's state, and setting it here would undo the user's choice.
        if (!IsPostBack)
        {
            recurrenceNone.Checked = true;
        }
    }
    
    protected void btnOK_Click(object sender, EventArgs e)
    {
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Called by all four pattern handlers, with false only for None, so the range controls stay
    /// editable only while a recurrence is chosen.
    /// </summary>
    protected void OnChangeRange(bool bEnabled)
    {
        range10years.Enabled = bEnabled;
        rangeEndAfter.Enabled = bEnabled;
        rangeEndAfterAmt.Enabled = bEnabled;
        rangeEndBy.Enabled = bEnabled;
        rangeEndByDate.Enabled = bEnabled;
    }

    protected void recurrenceNone_CheckedChanged(Object sender, EventArgs e)
    {
        OnChangeRange(false);
        divDaily.Visible = false;
        divWeekly.Visible = false;
        divMonthly.Visible = false;
    }
    protected void recurrenceDaily_CheckedChanged(Object sender, EventArgs e)
    {
        OnChangeRange(true);
        divDaily.Visible = true;
        divWeekly.Visible = false;
        divMonthly.Visible = false;
    }
    protected void recurrenceWeekly_CheckedChanged(Object sender, EventArgs e)
    {
        OnChangeRange(true);
        divDaily.Visible = false;
        divWeekly.Visible = true;
        divMonthly.Visible = false;
    }
    protected void recurrenceMonthly_CheckedChanged(Object sender, EventArgs e)
    {
        OnChangeRange(true);
        divDaily.Visible = false;
        divWeekly.Visible = false;
        divMonthly.Visible = true;
    }
}

}
