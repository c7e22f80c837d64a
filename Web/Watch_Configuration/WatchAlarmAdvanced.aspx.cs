using System;
using System.Data;
using System.Data.SqlClient; 
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using Telerik.WebControls;
using MelneTro.WebWatchBotObjects;

/// <summary>
/// WatchAlarmAdvanced - Web page to manage the alarm escalation rules of a watch item
/// </summary>
public partial class Watch_Configuration_WatchAlarmAdvanced : System.Web.UI.Page
{
    // Private variables
    protected long m_lWatchItemId;
    int m_nInterval = 1;
    int m_nIntervalUOM = (int)WatchItem.INTERVAL.SECOND;
    int m_nAlarmAmt = 1;
    bool m_bNew;
    int m_nAlarmType;
    bool m_bIsSelected = false;
    string m_sReturnUrl;

    // Page Load event 
    // Executed on every post-back 
    protected void Page_Load(object sender, EventArgs e)
    {
        // Initialize the database
        ((WebWatchBot)Master).InitializeDB(null);

        // Get webpage parameters
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        // A missing or zero WatchItemId has no rules to show, so the user is sent back to the
        // manager.
        if (m_lWatchItemId == 0)
        {
            Response.Redirect("~/Watch_Configuration/Manager.aspx");
        }

        // Request[] searches the query string, form, cookies and server variables. The default
        // below applies only when the query string itself lacks the key.
        m_bNew = Convert.ToBoolean(Request["New"]);
        if (Request.QueryString["New"] == null)
        {
            // When "New" is absent from the query string the page is treated as new, not as
            // Convert.ToBoolean(null), which gives false.
            m_bNew = true;
        }

        m_nAlarmType = Convert.ToInt32(Request["AlarmType"]);
        if (Request.QueryString["AlarmType"] == null)
        {
            m_nAlarmType = (int)WatchItem.ALARM_TYPES.TRIGGER;
        }

        // Convert.ToInt32 gives 0 for a missing value, so interval, unit and amount are reset to 1
        // when absent from the query string.
        m_nInterval = Convert.ToInt32(Request["interval"]);
        if (Request.QueryString["interval"] == null)
        {
            m_nInterval = 1;
        }

        m_nIntervalUOM = Convert.ToInt32(Request["intervalUOM"]);
        if (Request.QueryString["intervalUOM"] == null)
        {
            m_nIntervalUOM = (int)WatchItem.INTERVAL.SECOND;
        }

        m_nAlarmAmt = Convert.ToInt32(Request["alarmAmt"]);
        if (Request.QueryString["alarmAmt"] == null)
        {
            m_nAlarmAmt = 1;
        }

        m_sReturnUrl = Request.QueryString["retUrl"];
        // The return URL is later echoed into redirects, so only local URLs are kept. Anything
        // else sends the user to the manager instead.
        if (m_sReturnUrl == null || !IsLocalUrl(m_sReturnUrl))
        {
            Response.Redirect("~/Watch_Configuration/Manager.aspx");
        }
    }

    // Determines if the url points inside this application (relative or app-rooted)
    private static bool IsLocalUrl(string sUrl)
    {
        // An empty URL, or one that starts with whitespace or a control character, is rejected
        // before any prefix checks run.
        if (string.IsNullOrEmpty(sUrl) || char.IsWhiteSpace(sUrl[0]) || char.IsControl(sUrl[0]))
        {
            return false;
        }
        // The app-root marker "~" is dropped so that "~//host" is checked the same way as
        // "//host".
        string sPath = sUrl.StartsWith("~/") ? sUrl.Substring(1) : sUrl;
        // A leading "//", "/\" or "\" is treated by browsers as a host-relative address on another
        // server, so it is refused even though it parses as a relative URI.
        if (sPath.StartsWith("//") || sPath.StartsWith("/\\") || sPath.StartsWith("\\"))
        {
            return false;
        }
        Uri oUri;
        // This fails for any absolute URI, such as one with a scheme, so only paths inside this
        // application pass.
        return Uri.TryCreate(sUrl, UriKind.Relative, out oUri);
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        // OK and Cancel return the same parameters, so the calling page decides how to treat the
        // watch item.
        Response.Redirect(string.Format("{0}?watchItemId={1}&new={2}", m_sReturnUrl, m_lWatchItemId, m_bNew));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {       
        Response.Redirect(string.Format("{0}?watchItemId={1}&new={2}", m_sReturnUrl, m_lWatchItemId, m_bNew));       
    }

    protected void btnNew_Click(object sender, EventArgs e)
    {
        // The selected row index is kept in the session so that PreRender can reselect it when the
        // user comes back to this grid (an empty grid has none).
        Session["escalationRulesSelIndex"] = EscalationRulesGrid.SelectedItems.Count > 0 ? (object)EscalationRulesGrid.SelectedItems[0].ItemIndex : null;
        // The return URL is passed along so the configure page can come back here and then on to
        // the original caller.
        Response.Redirect(string.Format("~/Watch_Configuration/WatchAlarmAdvancedConfigure.aspx?watchItemId={0}&new={1}&alarmType={6}&interval={2}&intervalUOM={3}&alarmAmt={4}&watchAlarmId=0&retUrl={5}", 
            m_lWatchItemId, m_bNew, m_nInterval, m_nIntervalUOM, m_nAlarmAmt, m_sReturnUrl, m_nAlarmType));
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {   
        // An empty grid has no rule to edit.
        if (EscalationRulesGrid.SelectedItems.Count == 0)
        {
            return;
        }

        // Save the row selected for when user goes back to "Escalation Rules Grid"
        Session["escalationRulesSelIndex"] = EscalationRulesGrid.SelectedItems[0].ItemIndex;

        // Get the id of the selected escalation rule
        long lWatchAlarmId = Convert.ToInt32(EscalationRulesGrid.SelectedItems[0].Cells[2].Text);        
        // The grid's third cell holds the WatchAlarmId of the selected rule.
        Response.Redirect(string.Format("~/Watch_Configuration/WatchAlarmAdvancedConfigure.aspx?watchItemId={0}&new={1}&alarmType={7}&interval={2}&intervalUOM={3}&alarmAmt={4}&watchAlarmId={5}&retUrl={6}",
            m_lWatchItemId, m_bNew, m_nInterval, m_nIntervalUOM, m_nAlarmAmt, lWatchAlarmId, m_sReturnUrl, m_nAlarmType));
    }   

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // An empty grid has no rule to delete.
        if (EscalationRulesGrid.SelectedItems.Count == 0)
        {
            return;
        }

        // Delete the selected escalation rule
        long lWatchAlarmId = Convert.ToInt32(EscalationRulesGrid.SelectedItems[0].Cells[2].Text);
        
        // Reset the Session EscalationRulesGrid index
        Session["escalationRulesSelIndex"] = null; 
                            
        // Delete the escalation rules
        string sSQL = string.Format("DELETE FROM WatchAlarm " +
                                    " WHERE WatchAlarmId = {0} " +
                                    "",
                                    lWatchAlarmId
                                    );
        if (!((WebWatchBot)Master).m_oDBCore.ExecuteQuery(sSQL))
        {
            ((WebWatchBot)Master).ErrorMessageText = ((WebWatchBot)Master).m_oDBCore.GetLastError();
            // On failure the grid is not reloaded, and the master page shows the database error.
            return;
        }

        // ReLoad the escalation rules data (with a full databind for the grid)   
        LoadEscalationRulesGrid(true);
    }

    protected void EscalationRulesGrid_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Determines if EscalationRulesGrid should reselect an item or select the first item if redraw is forced
        if ((e.Item is GridEditableItem) && (e.Item.IsInEditMode))
        {
            // Reset the Session EscalationRulesGrid index (if not doing an Add)
            if (!e.Item.OwnerTableView.IsItemInserted)
            {
                // The index of the row being edited is remembered, but an insert row has no stable
                // index, so it is skipped.
                Session["escalationRulesSelIndex"] = e.Item.ItemIndex;
            }
            
            // Select the item that is being configured
            e.Item.Selected = true;
            // This flag stops PreRender from overriding the selection with the first row during
            // this request.
            m_bIsSelected = true;
        }

        // Pretty-up the data inside the grid
        GridDataItem dataItem = e.Item as GridDataItem;
        if (e.Item is GridDataItem)
        {
            // Interval            
            string sIntervalUnits = null;
            // Units not listed fall through to seconds. For example, an interval of "5" with
            // MINUTE is shown as "5 minute(s)".
            switch (Convert.ToInt32(dataItem["intervalUOM"].Text))
            {
                case (int)WatchItem.INTERVAL.SECOND:
                default:
                    {
                        sIntervalUnits = "second(s)";
                        break;
                    }
                case (int)WatchItem.INTERVAL.MINUTE:
                    {
                        sIntervalUnits = "minute(s)";
                        break;
                    }
                case (int)WatchItem.INTERVAL.HOUR:
                    {
                        sIntervalUnits = "hour(s)";
                        break;
                    }
            }
            dataItem["interval"].Text = string.Format("{0} {1}", dataItem["interval"].Text, sIntervalUnits);

            // Actions Summary
            string sActions = null;
            // The action names are joined with "; ", for example "Visual Alert; Play a Sound". If
            // no action applies, sActions stays null and the cell is left empty.
            if (dataItem["AlertEmailActive"].Text == "True")
            {
                sActions += "Send Email Alert";
            }
            if (dataItem["AlertVisualActive"].Text == "True" && dataItem["AlertVisualText"].Text != "")
            {
                if (!string.IsNullOrEmpty(sActions))
                {
                    sActions += "; ";
                }
                sActions += "Visual Alert";
            }
            if (dataItem["AlarmExecuteActive"].Text == "True" && dataItem["AlarmProgramToExecute"].Text != "")
            {
                if (!string.IsNullOrEmpty(sActions))
                {
                    sActions += "; ";
                }
                sActions += "Execute a command";
            }
            if (dataItem["AlarmUrlLoadActive"].Text == "True" && dataItem["AlarmUrlLoad"].Text != "")
            {
                if (!string.IsNullOrEmpty(sActions))
                {
                    sActions += "; ";
                }
                sActions += "Execute a URL";
            }
            if (dataItem["AlarmSoundActive"].Text == "True" && dataItem["AlarmSoundFilename"].Text != "")
            {
                if (!string.IsNullOrEmpty(sActions))
                {
                    sActions += "; ";
                }
                sActions += "Play a Sound";
            }
            dataItem["Actions"].Text = sActions;
        }
    }

    protected void EscalationRulesGrid_PreRender(object sender, EventArgs e)
    {
        // A saved index takes priority over the default first-row selection.
        if (Session["escalationRulesSelIndex"] != null)
        {
            // When entering to Escalation Rules page the Session["escalationRulesSelIndex"] could have more rows compared to the currenty loaded rows
            if (Convert.ToInt32(Session["escalationRulesSelIndex"]) >= EscalationRulesGrid.MasterTableView.Items.Count)
            {
                // The saved index points past the loaded rows, for example after rules were
                // deleted elsewhere, so it is dropped and the first row (if any) is selected.
                Session["escalationRulesSelIndex"] = null;
                if (EscalationRulesGrid.MasterTableView.Items.Count > 0)
                    EscalationRulesGrid.MasterTableView.Items[0].Selected = true;                
            }
            else
            {
                // Reselect the row saved in the Session
                EscalationRulesGrid.MasterTableView.Items[Convert.ToInt32(Session["escalationRulesSelIndex"])].Selected = true;
            }
        }
        else if (!m_bIsSelected && EscalationRulesGrid.MasterTableView.Items.Count > 0)
        {
            // Selects the first row (Add after rows are deleted)
            EscalationRulesGrid.MasterTableView.Items[0].Selected = true;
        }
        // The flag is reset here so that it only covers the current request.
        m_bIsSelected = false;
    }

    protected void LoadEscalationRulesGrid(bool bRedraw)
    {
        // Init data readers
        SqlDataReader oRead = null;

        // Load up the Escalation Rules for Properties
        string sSQL;
        // Rules are listed in order of AlarmAmt, the number of consecutive results that triggers
        // each escalation step.
        sSQL = string.Format("SELECT [WatchAlarmId] " +
                                ",[Interval] " +
                                ",[IntervalUOM] " +
                                ",[AlarmAmt] " +
                                ",[AlertEmailActive] " +
                                ",[AlertVisualActive] " +
                                ",[AlarmSoundActive]  " +
                                ",[AlarmExecuteActive] " +
                                ",[AlarmUrlLoadActive] " +
                                ",[AlertEmailAddresses] " +
                                ",[AlertVisualText] " +
                                ",[AlarmSoundFilename] " +
                                ",[AlarmProgramToExecute] " +
                                ",[AlarmUrlLoad] " +
                                "FROM [WatchAlarm] " +
                                "WHERE [WatchItemId] = {0} " +
                                "AND [Type] = {1}  " + 
                                "ORDER BY AlarmAmt ",
                                m_lWatchItemId,
                                m_nAlarmType);

        // Rename the Consecutive column based on single and multiple escalation rules
        foreach (Telerik.WebControls.GridColumn column in EscalationRulesGrid.Columns)
        {
            if (column.HeaderText == "Consecutive")
            {
                // The same column counts failures or successes depending on the alarm type being
                // shown.
                if (m_nAlarmType == (int)WatchItem.ALARM_TYPES.TRIGGER)
                {
                    column.HeaderText = "Consecutive Failures";
                }
                else
                {
                    column.HeaderText = "Consecutive Successes";
                }
                column.Visible = true;
                break;
            }
        }

        // The master page's database core returns null on failure, and the error text is then read
        // from GetLastError.
        oRead = ((WebWatchBot)Master).m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
        if (oRead == null)
        {
            ((WebWatchBot)Master).ErrorMessageText = ((WebWatchBot)Master).m_oDBCore.GetLastError();
            return;
        }

        EscalationRulesGrid.DataSource = oRead;
        // DataBind is only called explicitly after a delete. From NeedDataSource the grid binds
        // itself, and binding again there would repeat the work.
        if (bRedraw)
        {        
            EscalationRulesGrid.DataBind();
        }        
    }    
        
    /// <summary>
    /// The grid raises this event whenever it needs data, including on return from the add/edit
    /// page.
    /// </summary>
    protected void EscalationRulesGrid_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {        
        // If this page is returned to after configuring an "Add/Edit" of an Escalation Rule, there will be 
        // new data to display. Therefore we'll need to reload the grid from the database at that time.
        LoadEscalationRulesGrid(false);
    }
}
