public partial class Watch_Configuration_ChartOptions : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.RadioButton DateRangeTimePeriod;
    
    protected global::System.Web.UI.WebControls.DropDownList DatePeriod;
    
    protected global::System.Web.UI.WebControls.RadioButton DateRangeLast;
    
    protected global::System.Web.UI.WebControls.TextBox DateNumber;
    
    protected global::System.Web.UI.WebControls.DropDownList DateNumberUOM;
    
    protected global::System.Web.UI.WebControls.RadioButton DateRangeSpecific;
    
    protected global::Telerik.WebControls.RadDateTimePicker DateTimeStart;
    
    protected global::Telerik.WebControls.RadDateTimePicker DateTimeEnd;
    
    protected global::System.Web.UI.WebControls.CheckBox GroupData;
    
    protected global::System.Web.UI.WebControls.CheckBox ShowTrend;
    
    protected global::System.Web.UI.WebControls.RadioButton GroupingDailyByHour;
    
    protected global::System.Web.UI.WebControls.RadioButton GroupingMonthByDay;
    
    protected global::System.Web.UI.WebControls.RadioButton GroupingMonthByDayOfWeek;
    
    protected global::System.Web.UI.WebControls.RadioButton GroupingAllTimeAverage;
    
    protected global::System.Web.UI.WebControls.DropDownList XAxisLabel;
    
    protected global::System.Web.UI.WebControls.Button btnOK;
    
    protected global::System.Web.UI.WebControls.Button btnCancel;
    
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    public new global::ASP.webwatchbot_master Master {
        get {
            return ((global::ASP.webwatchbot_master)(base.Master));
        }
    }
    
    /// <summary>
    /// Runs on every request so that the master's m_oDBCore is ready when btnOK_Click saves. Only
    /// the first request fills the controls from the stored SettingsChart, so that on postbacks the
    /// stored values do not overwrite the user's edits.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        Master.InitializeDB(null);
        if (!IsPostBack) {
            // The id is kept in Session because btnOK_Click reads it from there, not from the
            // query string, when it saves.
            Session["WatchItemId"] = Request["WatchItemId"].ToString();
            SettingsChart settings = new SettingsChart();
            settings.Load(Master.m_oDBCore, System.Convert.ToInt32(Request["WatchItemId"].ToString()));
            // Example: a stored DateRangeType of 2 checks only DateRangeSpecific. Any value not
            // matched here, including the specified-period constant that btnOK_Click writes, falls
            // to default and checks DateRangeTimePeriod.
            switch (settings.DateRangeType) {
            case (int)WebChart.DATE_RANGES.DATE_RANGE_TYPE_DATE_RANGE:
                DateRangeTimePeriod.Checked = false;
                DateRangeLast.Checked = true;
                DateRangeSpecific.Checked = false;
                break;
            case 2:
                DateRangeTimePeriod.Checked = false;
                DateRangeLast.Checked = false;
                DateRangeSpecific.Checked = true;
                break;
            default:
                DateRangeTimePeriod.Checked = true;
                DateRangeLast.Checked = false;
                DateRangeSpecific.Checked = false;
                break;
            }
            // The saved numbers are list positions, so they depend on the order of the items in
            // the DatePeriod and DateNumberUOM lists.
            DatePeriod.SelectedIndex = settings.DatePeriod;
            DateNumber.Text = settings.DateNumber.ToString();
            DateNumberUOM.SelectedIndex = settings.DateNumberUOM;
            DateTimeStart.SelectedDate = settings.DateTimeStart;
            DateTimeEnd.SelectedDate = settings.DateTimeEnd;
            GroupData.Checked = settings.GroupData;
            // A Grouping value that matches none of the four cases changes no radio button, so
            // whatever the markup sets is left as it is.
            switch (settings.Grouping) {
            case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_HOURLY:
                GroupingDailyByHour.Checked = true;
                GroupingMonthByDay.Checked = false;
                GroupingMonthByDayOfWeek.Checked = false;
                GroupingAllTimeAverage.Checked = false;
                break;
            case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_DAILY:
                GroupingDailyByHour.Checked = false;
                GroupingMonthByDay.Checked = true;
                GroupingMonthByDayOfWeek.Checked = false;
                GroupingAllTimeAverage.Checked = false;
                break;
            case (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_WEEKLY:
                GroupingDailyByHour.Checked = false;
                GroupingMonthByDay.Checked = false;
                GroupingMonthByDayOfWeek.Checked = true;
                GroupingAllTimeAverage.Checked = false;
                break;
            case 3:
                GroupingDailyByHour.Checked = false;
                GroupingMonthByDay.Checked = false;
                GroupingMonthByDayOfWeek.Checked = false;
                GroupingAllTimeAverage.Checked = true;
                break;
            }
            ShowTrend.Checked = settings.ShowTrend;
        }
    }
    
    /// <summary>
    /// Builds a fresh SettingsChart from the controls and checks only the inputs that the chosen
    /// range type uses. It then saves under the id kept in Session and redirects to Manager.aspx. A
    /// check that fails returns before Save and leaves the page open with the message.
    /// </summary>
    protected void btnOK_Click(object sender, System.EventArgs e) {
        SettingsChart settings = new SettingsChart();
        // These tests are separate ifs, so if more than one radio button were checked, the last
        // match would win. If none is checked, DateRangeType keeps the SettingsChart default.
        if (DateRangeTimePeriod.Checked) {
            settings.DateRangeType = (int)WebChart.DATE_RANGES.DATE_RANGE_TYPE_SPECIFIED_PERIOD;
        }
        if (DateRangeLast.Checked) {
            settings.DateRangeType = (int)WebChart.DATE_RANGES.DATE_RANGE_TYPE_DATE_RANGE;
        }
        if (DateRangeSpecific.Checked) {
            settings.DateRangeType = 2;
        }
        settings.DatePeriod = DatePeriod.SelectedIndex;
        // The number and the dates are required only by their own range type; otherwise an
        // empty or invalid one keeps the default of SettingsChart.
        int nDateNumber;
        // Example: "12" stores 12. "abc" stops with an error only when DateRangeLast is checked;
        // under any other range type the default number is kept.
        if (int.TryParse(DateNumber.Text, out nDateNumber)) {
            settings.DateNumber = nDateNumber;
        }
        else if (DateRangeLast.Checked) {
            Master.ErrorMessageText = "The number of the date range must be a whole number.";
            return;
        }
        settings.DateNumberUOM = DateNumberUOM.SelectedIndex;
        // Both pickers must hold a date only for the specific range. For the other range types an
        // empty picker is allowed.
        if (DateRangeSpecific.Checked && (!DateTimeStart.SelectedDate.HasValue || !DateTimeEnd.SelectedDate.HasValue)) {
            Master.ErrorMessageText = "The start and end of the date range must be dates.";
            return;
        }
        // GetValueOrDefault keeps the default of the new SettingsChart when a picker is empty.
        // That can only happen when DateRangeSpecific is unchecked, because of the check above.
        settings.DateTimeStart = DateTimeStart.SelectedDate.GetValueOrDefault(settings.DateTimeStart);
        settings.DateTimeEnd = DateTimeEnd.SelectedDate.GetValueOrDefault(settings.DateTimeEnd);
        settings.GroupData = GroupData.Checked;
        // Works the same way as the range type: the last checked option wins, and with none
        // checked the default stays.
        if (GroupingDailyByHour.Checked) {
            settings.Grouping = (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_HOURLY;
        }
        if (GroupingMonthByDay.Checked) {
            settings.Grouping = (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_DAILY;
        }
        if (GroupingMonthByDayOfWeek.Checked) {
            settings.Grouping = (int)WebChart.GROUPING_INTERVALS.GROUPING_INTERVAL_WEEKLY;
        }
        if (GroupingAllTimeAverage.Checked) {
            settings.Grouping = 3;
        }
        settings.ShowTrend = ShowTrend.Checked;
        // Convert.ToInt32 throws a FormatException if the id kept by Page_Load is not a whole
        // number. When Save returns false, the last database error becomes the master's message.
        if (!settings.Save(Master.m_oDBCore, System.Convert.ToInt32(Session["WatchItemId"].ToString()))) {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
        }
        Response.Redirect("~/Watch_Configuration/Manager.aspx");
        Response.End();
    }
    
    /// <summary>
    /// Leaves without saving, so the stored settings are unchanged.
    /// </summary>
    protected void btnCancel_Click(object sender, System.EventArgs e) {
        Response.Redirect("~/Watch_Configuration/Manager.aspx");
    }
    
    /// <summary>
    /// Each of the three range handlers enables only the inputs that its own range type uses.
    /// Together they keep one set of inputs editable at a time, matching the fields that
    /// btnOK_Click validates.
    /// </summary>
    protected void DateRangeTimePeriod_CheckedChanged(object sender, System.EventArgs e) {
        DatePeriod.Enabled = true;
        DateNumber.Enabled = false;
        DateNumberUOM.Enabled = false;
        DateTimeStart.Enabled = false;
        DateTimeEnd.Enabled = false;
    }
    
    /// <summary>
    /// Enables the number and its unit, the two inputs read for the "last" range.
    /// </summary>
    protected void DateRangeLast_CheckedChanged(object sender, System.EventArgs e) {
        DatePeriod.Enabled = false;
        DateNumber.Enabled = true;
        DateNumberUOM.Enabled = true;
        DateTimeStart.Enabled = false;
        DateTimeEnd.Enabled = false;
    }
    
    /// <summary>
    /// Enables the two pickers that btnOK_Click requires for the specific range.
    /// </summary>
    protected void DateRangeSpecific_CheckedChanged(object sender, System.EventArgs e) {
        DatePeriod.Enabled = false;
        DateNumber.Enabled = false;
        DateNumberUOM.Enabled = false;
        DateTimeStart.Enabled = true;
        DateTimeEnd.Enabled = true;
    }
    
    /// <summary>
    /// The four grouping options are editable only while GroupData is checked. Unchecking it
    /// disables them but keeps whichever option is selected, and btnOK_Click still saves that
    /// option.
    /// </summary>
    protected void GroupData_CheckedChanged(object sender, System.EventArgs e) {
        GroupingDailyByHour.Enabled = GroupData.Checked;
        GroupingMonthByDay.Enabled = GroupData.Checked;
        GroupingMonthByDayOfWeek.Enabled = GroupData.Checked;
        GroupingAllTimeAverage.Enabled = GroupData.Checked;
    }
}
