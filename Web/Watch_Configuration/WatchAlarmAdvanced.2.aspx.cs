using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ExceptionMonitor.DAL;
using System.Collections.Generic;
using ExceptionMonitor.DAL.UserServices;
using ExceptionMonitor.Common;
using ExceptionMonitor.DAL.AlarmServices;
using ExceptionMonitor.DAL.AlarmIntervalServices;
using Telerik.WebControls;
using ExceptionMonitor.DAL.AlarmCriteriaOptionServices;
using ExceptionMonitor.DAL.AlarmEqualityOptionServices;
using ExceptionMonitor.DAL.AlarmKeywordOptionServices;

public partial class Watch_Configuration_WatchAlarmAdvanced : ExceptionMonitor.Common.Base.WebBase
{
    #region "Methods"
 
    private void SetPageForDisplay()
    {
        // The edit buttons, OK and the WatchAlarmId column are shown only to users with write
        // access.
        if(HasWriteAccess)
        {
            btnEdit.Visible = true;
            btnNew.Visible = true;
            btnDelete.Visible = true;
            btnOK.Visible = true;

            //Grid
            EscalationRulesGrid.Columns[0].Visible = true;
        }
  
    }

    public void BindEscalationRulesGrid()
    {
        List<AlarmCriteria> criteriaCollection = GetAlarmCriteriaCollection();

        //For All Alarm Intervals
        var criteria = from a in criteriaCollection
                       where a.Interval.IntervalName == "All"
                       select new { AlarmId = a.AlarmId, CriteriaAmt = a.CriteriaAmt, Priority = a.CriteriaPriority, IntervalUOM = a.IntervalUOM, Interval = a.Interval.IntervalName, ActionId = a.CriteriaActionPointerId };

        var alarmKeywordCriteria = from c in GetAlarmKeywordCriteria()
                                   where c.Interval.IntervalName == "All"
                                   select new { AlarmId = c.AlarmId, CriteriaAmt = c.CriteriaAmt, Priority = c.CriteriaPriority, IntervalUOM = c.IntervalUOM, Interval = c.Interval.IntervalName, ActionId = c.CriteriaActionPointerId};

        var alarmEqualityCriteria = from e in GetAlarmEqualityCriteria()
                                    where e.Interval.IntervalName == "All"
                                    select new { AlarmId = e.AlarmId, CriteriaAmt = e.CriteriaAmt, Priority = e.CriteriaPriority, IntervalUOM = e.IntervalUOM, Interval = e.Interval.IntervalName, ActionId = e.CriteriaActionPointerId };

        List<AlarmInterval> alarmIntervalCollection = GetAlarmIntervalCollection();
        foreach (var priRule in criteria.Concat(alarmKeywordCriteria).Concat(alarmEqualityCriteria))
        {
            try
            {

                // Only alarms that have an "All" interval are processed. Rules for alarms without
                // one are skipped silently.
                if (alarmIntervalCollection.Where(a => a.WatchAlarm.AlarmId == priRule.AlarmId && a.Interval.IntervalName == "All").Any())
                {
                    AlarmInterval priInterval = alarmIntervalCollection.Where(a => a.WatchAlarm.AlarmId == priRule.AlarmId && a.Interval.IntervalName == "All").First();
                    SetCriteria(priInterval, priRule.CriteriaAmt, priRule.Priority, priRule.IntervalUOM);

                    //set action for alarm

                    AlarmCriteriaOption priOptions = GetAlarmOption(priRule.ActionId);
                    SetCriteriaAction(priInterval, priOptions);

                }

            }
            catch (Exception errmsg)
            {
                // The inner exception's text is appended to the message so the rethrown exception
                // still carries the data-layer cause.
                string strErrMessage = errmsg.Message + errmsg.InnerException;

                throw new Exception(strErrMessage);
            }
            finally
            {

                if (GetAlarmIntervalCollection().Where(a => a.WatchAlarm.AlarmId == priRule.AlarmId && a.Interval.IntervalName == "All").Any())
                {
                    AlarmInterval daInterval = GetAlarmIntervalCollection().Where(a => a.WatchAlarm.AlarmId == priRule.AlarmId && a.Interval.IntervalName == "All").First();
                    EscalationRulesGrid.DataSource = daInterval;
                    EscalationRulesGrid.DataBind();

                }
            }
        }
        EscalationRulesGrid.DataBind();
    }

    /// <summary>
    /// Each loader passes an empty entity to GetEntities to pick the entity type, then casts the
    /// result to the matching collection. A mismatched cast throws InvalidCastException.
    /// </summary>
    public List<AlarmInterval> GetAlarmIntervalCollection()
    {
        AlarmInterval entity = new AlarmInterval();
        AlarmIntervalCollection collection = new AlarmIntervalCollection();
        collection = (AlarmIntervalCollection)GetEntities(entity);

        return collection.ToList<AlarmInterval>();
    }

    public List<AlarmCriteria> GetAlarmCriteriaCollection()
    {
        AlarmCriteria entity = new AlarmCriteria();
        AlarmCriteriaCollection collection = new AlarmCriteriaCollection();
        collection = (AlarmCriteriaCollection)GetEntities(entity);

        return collection.ToList<AlarmCriteria>();
    }

    public List<AlarmCriteriaOption> GetAlarmActionCollection()
    {
        AlarmCriteriaOption entity = new AlarmCriteriaOption();
        AlarmCriteriaOptionCollection collection = new AlarmCriteriaOptionCollection();
        collection = (AlarmCriteriaOptionCollection)GetEntities(entity);

        return collection.ToList<AlarmCriteriaOption>();
    }

    public List<AlarmKeywordOption> GetAlarmKeywordCriteria()
    {
        AlarmKeywordOption entity = new AlarmKeywordOption();
        AlarmKeywordOptionCollection collection = new AlarmKeywordOptionCollection();
        collection = (AlarmKeywordOptionCollection)GetEntities(entity);

        return collection.ToList<AlarmKeywordOption>();
    }

    private static string EncodeCellText(string text)
    {
        // Decoding before encoding keeps text that is already entity-encoded from being encoded
        // twice. For example, "a &amp; b" stays "a &amp; b", while "<b>" becomes "&lt;b&gt;".
        return HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(text));
    }

    public List<AlarmEqualityOption> GetAlarmEqualityCriteria()
    {
        AlarmEqualityOption entity = new AlarmEqualityOption();
        AlarmEqualityOptionCollection collection = new AlarmEqualityOptionCollection();
        collection = (AlarmEqualityOptionCollection)GetEntities(entity);

        return collection.ToList<AlarmEqualityOption>();
    }

    #endregion

    #region "Events"

    protected void EscalationRulesGrid_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        // Only data rows carry the named cells. Header, footer and pager items would fail the
        // indexer.
        if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
        {
            if ((e.Item as GridItem) != null)
            {
                GridItem item = e.Item as GridItem;
                GridDataItem dataItem = (GridDataItem)item;
                // Hidden bound columns expose booleans as their ToString text, so the comparison
                // is against "True". The email step runs first because it resets the Actions text.
                if (dataItem["AlertEmailActive"].Text == "True")
                {
                    dataItem["Actions"].Text = "Email";
                }
                else
                {
                    dataItem["Actions"].Text = "";
                }
                if (dataItem["AlertVisualActive"].Text == "True")
                {
                    // An active visual alert with no text is summarised as a screen flash rather
                    // than a text message.
                    if (dataItem["AlertVisualText"].Text != "")
                    {
                        dataItem["Actions"].Text = dataItem["Actions"].Text + ", Text: '" + EncodeCellText(dataItem["AlertVisualText"].Text) + "'";
                    }
                    else
                    {
                        dataItem["Actions"].Text = dataItem["Actions"].Text + ", Flash Screen";
                    }
                }
                if (dataItem["AlarmSoundActive"].Text == "True")
                {
                    dataItem["Actions"].Text = dataItem["Actions"].Text + ", Sound: " + EncodeCellText(dataItem["AlarmSoundFilename"].Text);

                }
                if (dataItem["AlarmExecuteActive"].Text == "True")
                {
                    dataItem["Actions"].Text = dataItem["Actions"].Text + ", Execute A: " + EncodeCellText(dataItem["AlarmProgramToExecute"].Text);

                }
                if (dataItem["AlarmUrlLoadActive"].Text == "True")
                {
                    dataItem["Actions"].Text = dataItem["Actions"].Text + ", Load URL: " + EncodeCellText(dataItem["AlarmUrlLoad"].Text);

                }
                // Rows are deselected on every bind so a client-side selection from the previous
                // request does not reappear.
                dataItem.Selected = false;

            }

        }
    }

    protected void EscalationRulesGrid_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        // Only the master table is bound here. Detail-table requests fall through without data.
        if (!e.IsFromDetailTable)
        {
            BindEscalationRulesGrid();
        }
    }

    protected void EscalationRulesGrid_PreRender(object sender, System.EventArgs e)
    {
        // Selection is cleared again just before rendering, after any postback handling that may
        // have re-selected rows.
        EscalationRulesGrid.SelectedIndexes.Clear();
    }


    protected void btnNew_Click(object sender, EventArgs e)
	{
	}
   
    protected void btnEdit_Click(object sender, EventArgs e)
    {
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // OK does not save anything on this page; it returns to the alarm list just as Cancel
        // does.
        Response.Redirect("WatchAlarms.aspx");
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("WatchAlarms.aspx");
    }
    #endregion

    


}
