using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using MelneTro.WebWatchBotObjects;

/// <summary>
/// The report editor. Query: WatchItemId (what the report is on), ReportItemId, New, ss (show the
/// Schedule tab, for reports on one watch item), ali (a report on all watch items: no Selection
/// tab) and retUrl (the page OK and Cancel go back to, the report list when none is given; the
/// delimited settings page names this page, which without a report in its query goes on to the
/// list). A new report gets its row at once, pending for the signed-in user: the report list drops
/// it on its next first load unless OK has saved it. The choices on the tabs are stored as their
/// positions.
/// </summary>
public partial class Reports_Properties : System.Web.UI.Page
{
    /// <summary>The fields a report can show, in the order the Available Fields list keeps them.</summary>
    private static readonly string[] FIELDS = { "Date/Time", "Watch Item Name", "Watch Type", "Status", "Response Time", "URL/Host", "Error Message", "Alarm Status", "Instance" };
    private static readonly string[] DEFAULT_FIELDS = { "Date/Time", "Watch Item Name", "Status", "Response Time", "Error Message" };

    private long m_lWatchItemId;
    private long m_lReportItemId;
    private bool m_bNew;
    private string m_sRetUrl;

    public new WebWatchBot Master
    {
        get { return (WebWatchBot)base.Master; }
    }

    /// <summary>The ids of the watch items in the report's selection, kept until OK saves them.</summary>
    private ArrayList Included
    {
        get
        {
            if (ViewState["Included"] == null)
                ViewState["Included"] = new ArrayList();
            return (ArrayList)ViewState["Included"];
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.InitializeDB(null);

        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        // A new report's id is in the view state after its first request.
        m_lReportItemId = Convert.ToInt32(Request["ReportItemId"] ?? ViewState["ReportItemId"]);
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_sRetUrl = Request["retUrl"] ?? "Reports/Default.aspx";

        // Without a watch item, or without a report that is not new, there is nothing to edit.
        if (m_lWatchItemId == 0 || (m_lReportItemId == 0 && !m_bNew))
        {
            Response.Redirect("~/Reports/Default.aspx");
            Response.End();
        }

        // Tabs: General, Details, Chart, Show Fields, Selection, Schedule.
        RadTabStrip1.Tabs[4].Visible = !Convert.ToBoolean(Request["ali"]);
        RadTabStrip1.Tabs[5].Visible = Convert.ToBoolean(Request["ss"]);

        if (!IsPostBack)
        {
            if (m_lReportItemId == 0 && !CreateReportItem())
                return;
            ViewState["ReportItemId"] = m_lReportItemId;

            // The tab that was open when the report was saved for one of its settings pages.
            if (Session["tabReportPropertiesSelIndex"] != null)
                RadTabStrip1.SelectedIndex = Convert.ToInt32(Session["tabReportPropertiesSelIndex"]);

            LoadReportItem();
            LoadFilters();
        }
        CheckOptions();
    }

    #region Database
    /// <summary>Runs a command; on failure the database's message is shown and false returned.</summary>
    private bool ExecuteCommand(SqlCommand oCommand)
    {
        try
        {
            oCommand.ExecuteNonQuery();
        }
        catch (SqlException ex)
        {
            Master.ErrorMessageText = ex.Message;
            return false;
        }
        return true;
    }

    /// <summary>The rows of a query, read at once so that the connection is free again.</summary>
    private DataTable GetTable(SqlCommand oCommand)
    {
        DataTable oTable = new DataTable();
        try
        {
            new SqlDataAdapter(oCommand).Fill(oTable);
        }
        catch (SqlException ex)
        {
            Master.ErrorMessageText = ex.Message;
        }
        return oTable;
    }

    /// <summary>Adds the new report's row, pending for the signed-in user, with the name the page shows.</summary>
    private bool CreateReportItem()
    {
        SqlCommand oCommand = SettingsCommon.CreateCommand(Master.m_oDBCore, @"
            INSERT INTO ReportItem (WatchItemId, [name], Pending, PendingUsername)
            VALUES (@WatchItemId, @Name, 1, @PendingUsername);
            SELECT SCOPE_IDENTITY()",
            "@WatchItemId", m_lWatchItemId, "@Name", Name.Text, "@PendingUsername", User.Identity.Name);
        try
        {
            m_lReportItemId = Convert.ToInt32(oCommand.ExecuteScalar());
        }
        catch (SqlException ex)
        {
            Master.ErrorMessageText = ex.Message;
            return false;
        }
        return true;
    }

    private void LoadReportItem()
    {
        foreach (DataRow oXref in GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, "SELECT WatchItemId FROM ReportXref WHERE ReportItemId = @Id", "@Id", m_lReportItemId)).Rows)
            Included.Add(Convert.ToInt32(oXref["WatchItemId"]));

        DataTable oTable = GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, "SELECT * FROM ReportItem WHERE Id = @Id AND WatchItemId = @WatchItemId",
            "@Id", m_lReportItemId, "@WatchItemId", m_lWatchItemId));
        if (oTable.Rows.Count == 0)
            return;
        DataRow oRow = oTable.Rows[0];

        // General
        Name.Text = oRow["name"].ToString();
        SetChoice(DisplayChoices, Convert.ToInt32(oRow["DisplayType"]));
        SetChoice(TypeChoices, Convert.ToInt32(oRow["ReportType"]));
        emailAddresses.Text = oRow["EmailAddresses"].ToString();
        emailActive.Checked = Convert.ToBoolean(oRow["EmailActive"]);
        emailZipCompress.Checked = Convert.ToBoolean(oRow["EmailZipCompress"]);

        // Details; a line limit of 0 is unlimited.
        reportFormat.SelectedIndex = Convert.ToInt32(oRow["ReportFormat"]);
        optionsFailures.Checked = Convert.ToBoolean(oRow["ShowFailures"]);
        optionsSuccesses.Checked = Convert.ToBoolean(oRow["ShowSuccesses"]);
        limitSet.Checked = Convert.ToInt32(oRow["LineLimit"]) > 0;
        limitUnlimited.Checked = !limitSet.Checked;
        limitNumber.Text = limitSet.Checked ? oRow["LineLimit"].ToString() : "";
        SetChoice(OrderChoices, Convert.ToInt32(oRow["OrderBy"]));
        orderDescending.Checked = Convert.ToBoolean(oRow["OrderDescending"]);
        orderAscending.Checked = !orderDescending.Checked;
        SetChoice(DateRangeChoices, Convert.ToInt32(oRow["DateRangeType"]));
        dateRangeTimePeriodSelection.SelectedValue = oRow["DatePeriod"].ToString();
        dateRangeLastNum.Text = oRow["DateNumber"].ToString();
        dateRangeLastSelection.SelectedIndex = Convert.ToInt32(oRow["DateNumberUOM"]);
        dateTimeStartDate.SelectedDate = oRow["DateTimeStart"] as DateTime?;
        dateTimeEndDate.SelectedDate = oRow["DateTimeEnd"] as DateTime?;

        // Chart
        chartGenerateChart.Checked = Convert.ToBoolean(oRow["ChartGenerate"]);
        chartWidth.Text = oRow["ChartWidth"].ToString();
        chartHeight.Text = oRow["ChartHeight"].ToString();
        chartTypePerformance.Checked = Convert.ToBoolean(oRow["ChartPerformance"]);
        chartTypeTopSlow.Checked = Convert.ToBoolean(oRow["ChartTopSlow"]);
        chartTypeTopFailing.Checked = Convert.ToBoolean(oRow["ChartTopFailing"]);
        chartTypeUptimeDowntime.Checked = Convert.ToBoolean(oRow["ChartUptimeDowntime"]);

        // Show Fields: a report that never saved them shows the default ones.
        if (oRow["ShowFields"] is DBNull)
            ShowFields(DEFAULT_FIELDS);
        else
            ShowFields(oRow["ShowFields"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// Saves every tab: the report's row and its selection (ReportXref). A number field that does
    /// not hold a whole number stops the save before any SQL runs.
    /// </summary>
    private bool UpdateReportItem()
    {
        int nLineLimit = 0, nDateNumber, nChartWidth, nChartHeight;
        if ((limitSet.Checked && !int.TryParse(limitNumber.Text, out nLineLimit)) ||
            !int.TryParse(dateRangeLastNum.Text, out nDateNumber) ||
            !int.TryParse(chartWidth.Text, out nChartWidth) ||
            !int.TryParse(chartHeight.Text, out nChartHeight))
        {
            Master.ErrorMessageText = "The line limit, the number of the date range and the chart's width and height must be whole numbers.";
            return false;
        }

        SqlCommand oCommand = SettingsCommon.CreateCommand(Master.m_oDBCore, @"
            UPDATE ReportItem
               SET [name] = @Name, DisplayType = @DisplayType, ReportType = @ReportType,
                   EmailAddresses = @EmailAddresses, EmailActive = @EmailActive, EmailZipCompress = @EmailZipCompress,
                   ReportFormat = @ReportFormat, ShowFailures = @ShowFailures, ShowSuccesses = @ShowSuccesses,
                   LineLimit = @LineLimit, OrderBy = @OrderBy, OrderDescending = @OrderDescending,
                   DateRangeType = @DateRangeType, DatePeriod = @DatePeriod, DateNumber = @DateNumber,
                   DateNumberUOM = @DateNumberUOM, DateTimeStart = @DateTimeStart, DateTimeEnd = @DateTimeEnd,
                   ChartGenerate = @ChartGenerate, ChartWidth = @ChartWidth, ChartHeight = @ChartHeight,
                   ChartPerformance = @ChartPerformance, ChartTopSlow = @ChartTopSlow,
                   ChartTopFailing = @ChartTopFailing, ChartUptimeDowntime = @ChartUptimeDowntime,
                   ShowFields = @ShowFields
             WHERE Id = @Id;
            DELETE FROM ReportXref WHERE ReportItemId = @Id",
            "@Id", m_lReportItemId, "@Name", Name.Text,
            "@DisplayType", GetChoice(DisplayChoices), "@ReportType", GetChoice(TypeChoices),
            "@EmailAddresses", emailAddresses.Text.Trim(), "@EmailActive", emailActive.Checked, "@EmailZipCompress", emailZipCompress.Checked,
            "@ReportFormat", reportFormat.SelectedIndex, "@ShowFailures", optionsFailures.Checked, "@ShowSuccesses", optionsSuccesses.Checked,
            "@LineLimit", nLineLimit, "@OrderBy", GetChoice(OrderChoices), "@OrderDescending", orderDescending.Checked,
            "@DateRangeType", GetChoice(DateRangeChoices), "@DatePeriod", Convert.ToInt32(dateRangeTimePeriodSelection.SelectedValue),
            "@DateNumber", nDateNumber, "@DateNumberUOM", dateRangeLastSelection.SelectedIndex,
            "@DateTimeStart", dateTimeStartDate.SelectedDate, "@DateTimeEnd", dateTimeEndDate.SelectedDate,
            "@ChartGenerate", chartGenerateChart.Checked, "@ChartWidth", nChartWidth, "@ChartHeight", nChartHeight,
            "@ChartPerformance", chartTypePerformance.Checked, "@ChartTopSlow", chartTypeTopSlow.Checked,
            "@ChartTopFailing", chartTypeTopFailing.Checked, "@ChartUptimeDowntime", chartTypeUptimeDowntime.Checked,
            "@ShowFields", string.Join(",", GetShowFields()));
        if (!ExecuteCommand(oCommand))
            return false;

        foreach (int nWatchItemId in Included)
        {
            if (!ExecuteCommand(SettingsCommon.CreateCommand(Master.m_oDBCore, "INSERT INTO ReportXref (ReportItemId, WatchItemId) VALUES (@Id, @WatchItemId)",
                "@Id", m_lReportItemId, "@WatchItemId", nWatchItemId)))
                return false;
        }
        return true;
    }
    #endregion

    #region General, Details and Chart
    private RadioButton[] DisplayChoices
    {
        get { return new RadioButton[] { outputSaveToFile, outputInWebBrowser, outputInNotepad, outputInAssociatedProgram }; }
    }

    /// <summary>In the order of the report list's types: HTML, CSV, XML, PDF.</summary>
    private RadioButton[] TypeChoices
    {
        get { return new RadioButton[] { typeHTML, typeDelimited, typeXML, typePDF }; }
    }

    private RadioButton[] OrderChoices
    {
        get { return new RadioButton[] { orderDateTime, orderName }; }
    }

    private RadioButton[] DateRangeChoices
    {
        get { return new RadioButton[] { dateRangeTimePeriod, dateRangeLast, dateRangeSpecific }; }
    }

    /// <summary>Checks the button at the stored position and clears the others of its group.</summary>
    private static void SetChoice(RadioButton[] aChoices, int nChoice)
    {
        for (int i = 0; i < aChoices.Length; i++)
            aChoices[i].Checked = i == nChoice;
    }

    private static int GetChoice(RadioButton[] aChoices)
    {
        return Array.FindIndex(aChoices, oChoice => oChoice.Checked);
    }

    /// <summary>
    /// Delimited settings only for delimited output, a chart only for HTML and PDF output, the
    /// e-mail fields only when e-mail is active, the performance chart's settings only with that chart.
    /// </summary>
    protected void CheckOptions()
    {
        btnOutputDelimitedSettings.Enabled = typeDelimited.Checked;
        chartGenerateChart.Enabled = typeHTML.Checked || typePDF.Checked;
        emailAddresses.Enabled = emailActive.Checked;
        emailZipCompress.Enabled = emailActive.Checked;
        btnPerformanceChartSettings.Enabled = chartTypePerformance.Checked;
    }

    protected void typeHTML_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void typeDelimited_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void typeXML_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void typePDF_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void emailActive_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void chartTypePerformance_CheckedChanged(object sender, EventArgs e)
    {
        CheckOptions();
    }

    protected void btnOutputDelimitedSettings_Click(object sender, EventArgs e)
    {
        OpenSettingsPage(string.Format("~/Reports/CSVSettings.aspx?WatchItemId={0}&ReportItemId={1}&New={2}", m_lWatchItemId, m_lReportItemId, m_bNew));
    }

    /// <summary>
    /// Saves the report and opens one of its settings pages, which comes back here; the open tab is
    /// remembered for that return.
    /// </summary>
    private void OpenSettingsPage(string sUrl)
    {
        if (!UpdateReportItem())
            return;
        Session["tabReportPropertiesSelIndex"] = RadTabStrip1.SelectedIndex;
        Response.Redirect(sUrl);
    }
    #endregion

    #region Selection
    /// <summary>The instance list and the watch groups under the tree's "Groups" node.</summary>
    private void LoadFilters()
    {
        instanceList.Items.Add(new ListItem("All Instances", ""));
        foreach (DataRow oRow in GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, "SELECT DISTINCT InstanceId FROM WatchItem ORDER BY InstanceId")).Rows)
            instanceList.Items.Add(oRow["InstanceId"].ToString());

        RadTreeNode oGroups = treeManager.FindNodeByText("Groups");
        foreach (DataRow oRow in GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, "SELECT DisplayName FROM WatchGroup WHERE visible = 1 ORDER BY DisplayOrder, DisplayName")).Rows)
            oGroups.Nodes.Add(new RadTreeNode(oRow["DisplayName"].ToString()));
    }

    /// <summary>
    /// The watch items and transactions a report can include (no groups, hidden items or items
    /// being created): those in the selection, or the others that pass the tree's filter (a status,
    /// a type or a group, as on the Explorer) and the instance list.
    /// </summary>
    private DataTable GetWatchItems(bool bIncluded)
    {
        string sSQL = @"SELECT Id, InstanceId, DisplayName AS [Watch Item Name]
                          FROM WatchItem
                         WHERE IsAWatchGroup = 0
                           AND WatchType <> @Invisible
                           AND Pending <> 1 ";
        RadTreeNode oNode = treeManager.SelectedNode;
        int nWatchType = -1;

        if (!bIncluded && oNode != null && oNode.ParentNode != null && oNode.ParentNode.Text == "Groups")
        {
            sSQL += @" AND Id IN (SELECT B.WatchItemId FROM WatchGroup A, WatchGroupXref B
                                   WHERE A.WatchGroupId = B.WatchGroupId AND A.DisplayName = @Group) ";
        }
        else if (!bIncluded && oNode != null)
        {
            nWatchType = (int)WatchItem.GetWatchTypeByName(oNode.Text);
            if (nWatchType == (int)WatchItem.WATCH_TYPES.TRANSACTION)
                sSQL += " AND IsATransaction = 1 ";
            else if (nWatchType != -1)
                sSQL += " AND WatchType = @WatchType ";

            switch ((int)WatchItem.GetWatchStatusByName(oNode.Text))
            {
                case (int)WatchItem.WATCH_STATUS.ACTIVE:
                    sSQL += " AND WatchActive <> 0 ";
                    break;
                case (int)WatchItem.WATCH_STATUS.SUSPENDED:
                    sSQL += " AND WatchActive = 0 ";
                    break;
                case (int)WatchItem.WATCH_STATUS.UP:
                    sSQL += " AND Id IN (SELECT WatchItemId FROM WatchItemStats WHERE AlarmStatusCurrent = 1) ";
                    break;
                case (int)WatchItem.WATCH_STATUS.DOWN:
                    sSQL += " AND Id IN (SELECT WatchItemId FROM WatchItemStats WHERE AlarmStatusCurrent = 0) ";
                    break;
            }
        }
        if (!bIncluded && instanceList.SelectedValue != "")
            sSQL += " AND InstanceId = @InstanceId ";

        DataTable oTable = GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, sSQL + " ORDER BY DisplayName",
            "@Invisible", (int)WatchItem.WATCH_TYPES.INVISIBLE, "@WatchType", nWatchType,
            "@Group", oNode == null ? "" : oNode.Text, "@InstanceId", instanceList.SelectedValue));

        foreach (DataRow oRow in oTable.Select())
        {
            if (Included.Contains(Convert.ToInt32(oRow["Id"])) != bIncluded)
                oRow.Delete();
        }
        oTable.AcceptChanges();
        return oTable;
    }

    protected void gridAvailable_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        gridAvailable.DataSource = GetWatchItems(false);
    }

    protected void gridSelected_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        gridSelection.DataSource = GetWatchItems(true);
    }

    protected void gridAvailable_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // The rows show as read; the browser hides the Id and InstanceId columns (HideColumn).
    }

    protected void gridSelected_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // As gridAvailable_ItemDataBound.
    }

    protected void treeManager_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        gridAvailable.Rebind();
    }

    protected void instanceList_SelectedIndexChanged(object sender, EventArgs e)
    {
        gridAvailable.Rebind();
    }

    protected void btnSelectionAdd_Click(object sender, EventArgs e)
    {
        foreach (GridDataItem oItem in gridAvailable.SelectedItems)
            Included.Add(Convert.ToInt32(oItem["Id"].Text));
        RebindSelection();
    }

    protected void btnSelectionRemove_Click(object sender, EventArgs e)
    {
        foreach (GridDataItem oItem in gridSelection.SelectedItems)
            Included.Remove(Convert.ToInt32(oItem["Id"].Text));
        RebindSelection();
    }

    protected void btnSelectionAddAll_Click(object sender, EventArgs e)
    {
        foreach (GridDataItem oItem in gridAvailable.Items)
            Included.Add(Convert.ToInt32(oItem["Id"].Text));
        RebindSelection();
    }

    protected void btnSelectionRemoveAll_Click(object sender, EventArgs e)
    {
        Included.Clear();
        RebindSelection();
    }

    private void RebindSelection()
    {
        gridAvailable.Rebind();
        gridSelection.Rebind();
    }
    #endregion

    #region Show Fields
    /// <summary>Shows these fields in this order; the Available Fields list holds the others.</summary>
    private void ShowFields(IEnumerable<string> aShowFields)
    {
        fieldsShow.Items.Clear();
        fieldsAvailable.Items.Clear();
        foreach (string sField in aShowFields)
            fieldsShow.Items.Add(sField);
        foreach (string sField in FIELDS)
        {
            if (fieldsShow.Items.FindByText(sField) == null)
                fieldsAvailable.Items.Add(sField);
        }
    }

    private List<string> GetShowFields()
    {
        List<string> aShowFields = new List<string>();
        foreach (ListItem oItem in fieldsShow.Items)
            aShowFields.Add(oItem.Text);
        return aShowFields;
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        List<string> aShowFields = GetShowFields();
        if (fieldsAvailable.SelectedItem != null)
            aShowFields.Add(fieldsAvailable.SelectedItem.Text);
        ShowFields(aShowFields);
    }

    protected void btnRemove_Click(object sender, EventArgs e)
    {
        List<string> aShowFields = GetShowFields();
        if (fieldsShow.SelectedItem != null)
            aShowFields.Remove(fieldsShow.SelectedItem.Text);
        ShowFields(aShowFields);
    }

    protected void btnAddAll_Click(object sender, EventArgs e)
    {
        List<string> aShowFields = GetShowFields();
        foreach (ListItem oItem in fieldsAvailable.Items)
            aShowFields.Add(oItem.Text);
        ShowFields(aShowFields);
    }

    protected void btnRemoveAll_Click(object sender, EventArgs e)
    {
        ShowFields(new string[0]);
    }

    protected void btnDefault_Click(object sender, EventArgs e)
    {
        ShowFields(DEFAULT_FIELDS);
    }

    protected void btnMoveUp_Click(object sender, EventArgs e)
    {
        MoveField(-1);
    }

    protected void btnMoveDown_Click(object sender, EventArgs e)
    {
        MoveField(1);
    }

    /// <summary>Moves the selected shown field one place up (-1) or down (1); it stays selected.</summary>
    private void MoveField(int nOffset)
    {
        int nIndex = fieldsShow.SelectedIndex;
        if (nIndex < 0 || nIndex + nOffset < 0 || nIndex + nOffset >= fieldsShow.Items.Count)
            return;
        ListItem oItem = fieldsShow.Items[nIndex];
        fieldsShow.Items.RemoveAt(nIndex);
        fieldsShow.Items.Insert(nIndex + nOffset, oItem);
    }
    #endregion

    #region Schedule
    protected void scheduleList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        scheduleList.DataSource = GetTable(SettingsCommon.CreateCommand(Master.m_oDBCore, @"SELECT ScheduleItemId, [Type], [Description], DateTimeStart, DateTimeEnd
                                                             FROM ScheduleItem
                                                            WHERE ReportItemId = @Id", "@Id", m_lReportItemId));
    }

    protected void scheduleList_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridDataItem dataItem = e.Item as GridDataItem;

        // ScheduleItem.Type: 0 database maintenance, 1 report.
        if (dataItem != null)
            dataItem["Type"].Text = dataItem["Type"].Text == "1" ? "Report" : "Maintenance";
    }

    protected void scheduleList_PreRender(object sender, EventArgs e)
    {
        // As on the report list, the first row is selected when none is.
        if (scheduleList.SelectedItems.Count == 0 && scheduleList.Items.Count > 0)
            scheduleList.Items[0].Selected = true;
    }

    protected void btnNew_Click(object sender, EventArgs e)
    {
        OpenScheduleItem(0);
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        if (scheduleList.SelectedItems.Count > 0)
            OpenScheduleItem(Convert.ToInt32(scheduleList.SelectedItems[0]["ScheduleItemId"].Text));
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (scheduleList.SelectedItems.Count > 0 &&
            ExecuteCommand(SettingsCommon.CreateCommand(Master.m_oDBCore, "DELETE FROM ScheduleItem WHERE ScheduleItemId = @Id", "@Id",
                Convert.ToInt32(scheduleList.SelectedItems[0]["ScheduleItemId"].Text))))
            scheduleList.Rebind();
    }

    /// <summary>Opens a schedule item of the report (0: a new one) on the schedule item page.</summary>
    private void OpenScheduleItem(long lScheduleItemId)
    {
        OpenSettingsPage(string.Format("~/Watch_Configuration/ScheduleItemProperties.aspx?watchItemId={0}&reportItemId={1}&scheduleItemId={2}&new={3}&retUrl=Reports/Properties.aspx",
            m_lWatchItemId, m_lReportItemId, lScheduleItemId, lScheduleItemId == 0));
    }
    #endregion

    /// <summary>OK saves the report, which ends the pending state of a new one.</summary>
    protected void OK_Click(object sender, EventArgs e)
    {
        if (!UpdateReportItem() ||
            !ExecuteCommand(SettingsCommon.CreateCommand(Master.m_oDBCore, "UPDATE ReportItem SET Pending = 0, PendingUsername = NULL WHERE Id = @Id", "@Id", m_lReportItemId)))
            return;
        Return();
    }

    protected void Cancel_Click(object sender, EventArgs e)
    {
        Return();
    }

    private void Return()
    {
        Session["tabReportPropertiesSelIndex"] = null;
        Response.Redirect("~/" + m_sRetUrl);
    }
}
