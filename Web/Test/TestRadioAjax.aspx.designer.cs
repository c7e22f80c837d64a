#pragma warning disable 1591

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP {
    
    
    /// <summary>
    /// test_testradioajax_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public partial class test_testradioajax_aspx {
        
        /// <summary>
        /// watchItemList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList watchItemList;
        
        /// <summary>
        /// DropDownList1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        
        /// <summary>
        /// typeSettings control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button typeSettings;
        
        /// <summary>
        /// lblDescription control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblDescription;
        
        /// <summary>
        /// dateTimeStart control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.WebControls.RadDateTimePicker dateTimeStart;
        
        /// <summary>
        /// dateTimeEnd control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.WebControls.RadDateTimePicker dateTimeEnd;
        
        /// <summary>
        /// recurrenceNone control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton recurrenceNone;
        
        /// <summary>
        /// recurrenceDaily control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton recurrenceDaily;
        
        /// <summary>
        /// recurrenceWeekly control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton recurrenceWeekly;
        
        /// <summary>
        /// recurrenceMonthly control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton recurrenceMonthly;
        
        /// <summary>
        /// dailyEvery control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton dailyEvery;
        
        /// <summary>
        /// txtDailyAmt control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtDailyAmt;
        
        /// <summary>
        /// lblDailyDays control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblDailyDays;
        
        /// <summary>
        /// dailyEveryWeekday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton dailyEveryWeekday;
        
        /// <summary>
        /// panelDailyRecurrence control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel panelDailyRecurrence;
        
        /// <summary>
        /// divDaily control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDaily;
        
        /// <summary>
        /// lblWeekly1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblWeekly1;
        
        /// <summary>
        /// txtWeeklyAmt control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtWeeklyAmt;
        
        /// <summary>
        /// lblWeekly2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblWeekly2;
        
        /// <summary>
        /// chkWeeklySunday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklySunday;
        
        /// <summary>
        /// chkWeeklyMonday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklyMonday;
        
        /// <summary>
        /// chkWeeklyTuesday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklyTuesday;
        
        /// <summary>
        /// chkWeeklyWednesday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklyWednesday;
        
        /// <summary>
        /// chkWeeklyThursday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklyThursday;
        
        /// <summary>
        /// chkWeeklyFriday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklyFriday;
        
        /// <summary>
        /// chkWeeklySaturday control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkWeeklySaturday;
        
        /// <summary>
        /// divWeekly control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWeekly;
        
        /// <summary>
        /// monthlyDay control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton monthlyDay;
        
        /// <summary>
        /// txtMonthlyDayNum control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtMonthlyDayNum;
        
        /// <summary>
        /// lblMonthlyOfEvery control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblMonthlyOfEvery;
        
        /// <summary>
        /// txtMonthlyMonthNum control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtMonthlyMonthNum;
        
        /// <summary>
        /// lblMonthlyDay control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblMonthlyDay;
        
        /// <summary>
        /// monthlyThe control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton monthlyThe;
        
        /// <summary>
        /// DropDownList2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
        
        /// <summary>
        /// DropDownList3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList DropDownList3;
        
        /// <summary>
        /// lblMonthlyOfEvery2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblMonthlyOfEvery2;
        
        /// <summary>
        /// txtMonthlyAmt control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtMonthlyAmt;
        
        /// <summary>
        /// lblMonthlyMonth control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblMonthlyMonth;
        
        /// <summary>
        /// divMonthly control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMonthly;
        
        /// <summary>
        /// panelRecurrence control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel panelRecurrence;
        
        /// <summary>
        /// range10years control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton range10years;
        
        /// <summary>
        /// rangeEndAfter control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton rangeEndAfter;
        
        /// <summary>
        /// rangeEndAfterAmt control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox rangeEndAfterAmt;
        
        /// <summary>
        /// rangeEndBy control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton rangeEndBy;
        
        /// <summary>
        /// rangeEndByDate control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.WebControls.RadDateTimePicker rangeEndByDate;
        
        /// <summary>
        /// btnOK control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnOK;
        
        /// <summary>
        /// btnCancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnCancel;
        
        /// <summary>
        /// RadAjaxManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // The Web.config pages setting reaches only parsed pages: this compiled one turns event
            // validation off itself (Mono's RadioButton fails it when its group has no checked button).
            EnableEventValidation = false;
            InitializeComponent();
        }
        
        private static void AddLiteral(Control parent, string text)
        {
            parent.Controls.Add(new LiteralControl(text));
        }
        
        private static RadioButton CreateRadioButton(string id, string text, string groupName)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.ID = id;
            radioButton.Text = text;
            radioButton.GroupName = groupName;
            return radioButton;
        }
        
        private static Label CreateLabel(string id, string text)
        {
            Label label = new Label();
            label.ID = id;
            label.Text = text;
            return label;
        }
        
        private static TextBox CreateTextBox(string id, int width)
        {
            TextBox textBox = new TextBox();
            textBox.ID = id;
            if (width > 0)
            {
                textBox.Width = Unit.Pixel(width);
            }
            return textBox;
        }
        
        private static CheckBox CreateCheckBox(string id, string text)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.ID = id;
            checkBox.Text = text;
            return checkBox;
        }
        
        private static global::Telerik.WebControls.RadDateTimePicker CreateDateTimePicker(string id, bool clearSkins)
        {
            global::Telerik.WebControls.RadDateTimePicker picker = new global::Telerik.WebControls.RadDateTimePicker();
            picker.ID = id;
            if (clearSkins)
            {
                picker.TimeView.Skin = "";
                picker.DateInput.Skin = "";
            }
            return picker;
        }
        
        private void InitializeComponent()
        {
            AddLiteral(this, "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n");
            AddLiteral(this, "\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n");
            
            HtmlHead head = new HtmlHead("head");
            HtmlTitle title = new HtmlTitle();
            title.Text = "Test Radio Ajax";
            head.Controls.Add(title);
            Controls.Add(head);
            
            AddLiteral(this, "\r\n<body>\r\n    ");
            
            form1 = new HtmlForm();
            form1.ID = "form1";
            Controls.Add(form1);
            
            AddLiteral(form1, "\r\n    <div>\r\n     <h2>\r\n        Schedule Item Properties<br />\r\n     </h2>\r\n       <table class=\"wireFrame\">\r\n            <tr>\r\n                <td>\r\n                    <table class=\"wireframe\" width=\"100%\">\r\n                        <tr>\r\n                            <td align=\"left\" width=\"100%\">\r\n                                    <table class=\"wireFrame\" width=\"97%\">\r\n                                        <tr>\r\n                                            <td colspan=\"2\">\r\n                                                <h3>\r\n                                                    Scheduled Item</h3>\r\n                                            </td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td align=\"right\" nowrap=\"nowrap\">\r\n                                                Watch Item/Transaction</td>\r\n                                            <td>\r\n                                                ");
            
            watchItemList = new DropDownList();
            watchItemList.ID = "watchItemList";
            watchItemList.Width = Unit.Pixel(333);
            form1.Controls.Add(watchItemList);
            
            AddLiteral(form1, "</td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td align=\"right\" nowrap=\"nowrap\">\r\n                                                Type</td>\r\n                                            <td nowrap=\"nowrap\">\r\n                                                ");
            
            DropDownList1 = new DropDownList();
            DropDownList1.ID = "DropDownList1";
            ListItem maintenanceItem = new ListItem("Maintenance");
            maintenanceItem.Selected = true;
            DropDownList1.Items.Add(maintenanceItem);
            DropDownList1.Items.Add(new ListItem("Report"));
            form1.Controls.Add(DropDownList1);
            
            AddLiteral(form1, "&nbsp;");
            
            typeSettings = new Button();
            typeSettings.ID = "typeSettings";
            typeSettings.Text = "Type Settings";
            form1.Controls.Add(typeSettings);
            
            AddLiteral(form1, "</td>\r\n                                        </tr>\r\n                                        <tr>\r\n                                            <td align=\"center\" colspan=\"2\">\r\n                                                ");
            
            lblDescription = new Label();
            lblDescription.ID = "lblDescription";
            form1.Controls.Add(lblDescription);
            
            AddLiteral(form1, "</td>\r\n                                        </tr>\r\n                                    </table>\r\n                                    <table class=\"wireFrame\" width=\"97%\">\r\n                                        <tr>\r\n                                            <td nowrap>\r\n                                                <h3>\r\n                                                    Schedule Date and Time</h3>\r\n                                                    <br />\r\n                                                    Start:\r\n                                                    ");
            
            dateTimeStart = CreateDateTimePicker("dateTimeStart", true);
            form1.Controls.Add(dateTimeStart);
            
            AddLiteral(form1, "&nbsp; End:\r\n                                                    ");
            
            dateTimeEnd = CreateDateTimePicker("dateTimeEnd", false);
            form1.Controls.Add(dateTimeEnd);
            
            AddLiteral(form1, "\r\n                                            </td>\r\n                                        </tr>\r\n                                    </table>\r\n                                <table class=\"wireFrame\" width=\"97%\">\r\n                                    <tr>\r\n                                        <td>\r\n                                            <h3>\r\n                                                Recurrence Pattern</h3>\r\n                                            <table style=\"width: 100%\">\r\n                                                <tr>\r\n                                                    <td style=\"width: 50px\">\r\n                                                        ");
            
            recurrenceNone = CreateRadioButton("recurrenceNone", "None", "pattern");
            recurrenceNone.Checked = true;
            recurrenceNone.AutoPostBack = true;
            recurrenceNone.CheckedChanged += new global::System.EventHandler(recurrenceNone_CheckedChanged);
            form1.Controls.Add(recurrenceNone);
            
            AddLiteral(form1, "<br />\r\n                                                        ");
            
            recurrenceDaily = CreateRadioButton("recurrenceDaily", "Daily", "pattern");
            recurrenceDaily.AutoPostBack = true;
            recurrenceDaily.CheckedChanged += new global::System.EventHandler(recurrenceDaily_CheckedChanged);
            form1.Controls.Add(recurrenceDaily);
            
            AddLiteral(form1, "<br />\r\n                                                        ");
            
            recurrenceWeekly = CreateRadioButton("recurrenceWeekly", "Weekly", "pattern");
            recurrenceWeekly.AutoPostBack = true;
            recurrenceWeekly.CheckedChanged += new global::System.EventHandler(recurrenceWeekly_CheckedChanged);
            form1.Controls.Add(recurrenceWeekly);
            
            AddLiteral(form1, "<br />\r\n                                                        ");
            
            recurrenceMonthly = CreateRadioButton("recurrenceMonthly", "Monthly", "pattern");
            recurrenceMonthly.AutoPostBack = true;
            recurrenceMonthly.CheckedChanged += new global::System.EventHandler(recurrenceMonthly_CheckedChanged);
            form1.Controls.Add(recurrenceMonthly);
            
            AddLiteral(form1, "</td>\r\n                                                    <td align=\"left\" valign=\"top\">\r\n                                                            ");
            
            panelRecurrence = new Panel();
            panelRecurrence.ID = "panelRecurrence";
            form1.Controls.Add(panelRecurrence);
            
            AddLiteral(panelRecurrence, "\r\n                                                                ");
            
            divDaily = new HtmlGenericControl("div");
            divDaily.ID = "divDaily";
            panelRecurrence.Controls.Add(divDaily);
            
            AddLiteral(divDaily, "\r\n                                                                    ");
            
            panelDailyRecurrence = new Panel();
            panelDailyRecurrence.ID = "panelDailyRecurrence";
            divDaily.Controls.Add(panelDailyRecurrence);
            
            AddLiteral(panelDailyRecurrence, "\r\n                                                                        ");
            dailyEvery = CreateRadioButton("dailyEvery", "Every", "dailyPattern");
            dailyEvery.Checked = true;
            panelDailyRecurrence.Controls.Add(dailyEvery);
            AddLiteral(panelDailyRecurrence, "\r\n                                                                        ");
            txtDailyAmt = CreateTextBox("txtDailyAmt", 50);
            panelDailyRecurrence.Controls.Add(txtDailyAmt);
            AddLiteral(panelDailyRecurrence, "\r\n                                                                        ");
            lblDailyDays = CreateLabel("lblDailyDays", "day(s)");
            panelDailyRecurrence.Controls.Add(lblDailyDays);
            AddLiteral(panelDailyRecurrence, "<br />\r\n                                                                        ");
            dailyEveryWeekday = CreateRadioButton("dailyEveryWeekday", "Every Weekday", "dailyPattern");
            dailyEveryWeekday.AutoPostBack = true;
            panelDailyRecurrence.Controls.Add(dailyEveryWeekday);
            AddLiteral(panelDailyRecurrence, "\r\n                                                                    ");
            
            AddLiteral(divDaily, "\r\n                                                                ");
            
            AddLiteral(panelRecurrence, "\r\n                                                                ");
            
            divWeekly = new HtmlGenericControl("div");
            divWeekly.ID = "divWeekly";
            panelRecurrence.Controls.Add(divWeekly);
            
            AddLiteral(divWeekly, "\r\n                                                                    ");
            lblWeekly1 = CreateLabel("lblWeekly1", "Recur every");
            divWeekly.Controls.Add(lblWeekly1);
            AddLiteral(divWeekly, "\r\n                                                                    ");
            txtWeeklyAmt = CreateTextBox("txtWeeklyAmt", 50);
            divWeekly.Controls.Add(txtWeeklyAmt);
            AddLiteral(divWeekly, "\r\n                                                                    ");
            lblWeekly2 = CreateLabel("lblWeekly2", "week(s) on:");
            divWeekly.Controls.Add(lblWeekly2);
            AddLiteral(divWeekly, "\r\n                                                                    <br />\r\n                                                                    ");
            chkWeeklySunday = CreateCheckBox("chkWeeklySunday", "Sunday");
            divWeekly.Controls.Add(chkWeeklySunday);
            AddLiteral(divWeekly, "&nbsp;&nbsp;&nbsp;\r\n                                                                    ");
            chkWeeklyMonday = CreateCheckBox("chkWeeklyMonday", "Monday");
            divWeekly.Controls.Add(chkWeeklyMonday);
            AddLiteral(divWeekly, "&nbsp;\r\n                                                                    ");
            chkWeeklyTuesday = CreateCheckBox("chkWeeklyTuesday", "Tuesday");
            divWeekly.Controls.Add(chkWeeklyTuesday);
            AddLiteral(divWeekly, "&nbsp;\r\n                                                                    ");
            chkWeeklyWednesday = CreateCheckBox("chkWeeklyWednesday", "Wednesday");
            divWeekly.Controls.Add(chkWeeklyWednesday);
            AddLiteral(divWeekly, "&nbsp;\r\n                                                                    <br />\r\n                                                                    ");
            chkWeeklyThursday = CreateCheckBox("chkWeeklyThursday", "Thursday");
            divWeekly.Controls.Add(chkWeeklyThursday);
            AddLiteral(divWeekly, "&nbsp;\r\n                                                                    ");
            chkWeeklyFriday = CreateCheckBox("chkWeeklyFriday", "Friday");
            divWeekly.Controls.Add(chkWeeklyFriday);
            AddLiteral(divWeekly, "&nbsp;&nbsp;&nbsp;&nbsp;\r\n                                                                    ");
            chkWeeklySaturday = CreateCheckBox("chkWeeklySaturday", "Saturday");
            divWeekly.Controls.Add(chkWeeklySaturday);
            AddLiteral(divWeekly, "&nbsp;\r\n                                                                ");
            
            AddLiteral(panelRecurrence, "\r\n                                                                ");
            
            divMonthly = new HtmlGenericControl("div");
            divMonthly.ID = "divMonthly";
            panelRecurrence.Controls.Add(divMonthly);
            
            AddLiteral(divMonthly, "\r\n                                                                    ");
            monthlyDay = CreateRadioButton("monthlyDay", "Day", "monthlyPattern");
            monthlyDay.Checked = true;
            divMonthly.Controls.Add(monthlyDay);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            txtMonthlyDayNum = CreateTextBox("txtMonthlyDayNum", 50);
            divMonthly.Controls.Add(txtMonthlyDayNum);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            lblMonthlyOfEvery = CreateLabel("lblMonthlyOfEvery", "of every");
            divMonthly.Controls.Add(lblMonthlyOfEvery);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            txtMonthlyMonthNum = CreateTextBox("txtMonthlyMonthNum", 50);
            divMonthly.Controls.Add(txtMonthlyMonthNum);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            lblMonthlyDay = CreateLabel("lblMonthlyDay", "month(s)");
            divMonthly.Controls.Add(lblMonthlyDay);
            AddLiteral(divMonthly, "<br />\r\n                                                                    ");
            monthlyThe = CreateRadioButton("monthlyThe", "The", "monthlyPattern");
            divMonthly.Controls.Add(monthlyThe);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            
            DropDownList2 = new DropDownList();
            DropDownList2.ID = "DropDownList2";
            foreach (string ordinal in new string[] { "first", "second", "third", "fourth", "last" })
            {
                DropDownList2.Items.Add(new ListItem(ordinal));
            }
            divMonthly.Controls.Add(DropDownList2);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            
            DropDownList3 = new DropDownList();
            DropDownList3.ID = "DropDownList3";
            foreach (string dayKind in new string[] { "day", "weekday", "weekend day", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" })
            {
                DropDownList3.Items.Add(new ListItem(dayKind));
            }
            divMonthly.Controls.Add(DropDownList3);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            
            lblMonthlyOfEvery2 = CreateLabel("lblMonthlyOfEvery2", "of every");
            divMonthly.Controls.Add(lblMonthlyOfEvery2);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            txtMonthlyAmt = CreateTextBox("txtMonthlyAmt", 50);
            divMonthly.Controls.Add(txtMonthlyAmt);
            AddLiteral(divMonthly, "\r\n                                                                    ");
            lblMonthlyMonth = CreateLabel("lblMonthlyMonth", "month(s)");
            divMonthly.Controls.Add(lblMonthlyMonth);
            AddLiteral(divMonthly, "\r\n                                                                ");
            
            AddLiteral(panelRecurrence, "\r\n                                                            ");
            
            AddLiteral(form1, "\r\n                                                   </td>\r\n                                                </tr>\r\n                                            </table>\r\n                                            \r\n                                        </td>\r\n                                    </tr>\r\n                                </table>\r\n                                <table class=\"wireFrame\" width=\"97%\">\r\n                                    <tr>\r\n                                        <td style=\"height: 110px;\">\r\n                                            Range of Recurrence\r\n                                            <br />\r\n                                            <br />\r\n                                            ");
            
            range10years = CreateRadioButton("range10years", "10 years from the start date", "range");
            form1.Controls.Add(range10years);
            
            AddLiteral(form1, "<br />\r\n                                            ");
            
            rangeEndAfter = CreateRadioButton("rangeEndAfter", "End After: ", "range");
            form1.Controls.Add(rangeEndAfter);
            
            AddLiteral(form1, "\r\n                                            ");
            
            rangeEndAfterAmt = CreateTextBox("rangeEndAfterAmt", 0);
            form1.Controls.Add(rangeEndAfterAmt);
            
            AddLiteral(form1, "\r\n                                            occurences<br />\r\n                                            ");
            
            rangeEndBy = CreateRadioButton("rangeEndBy", "End By: ", "range");
            form1.Controls.Add(rangeEndBy);
            
            AddLiteral(form1, "&nbsp;");
            
            rangeEndByDate = CreateDateTimePicker("rangeEndByDate", true);
            form1.Controls.Add(rangeEndByDate);
            
            AddLiteral(form1, "\r\n                                        </td>\r\n                                            \r\n                                            \r\n                                    </tr>\r\n                                </table>\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                </td>\r\n    </tr>\r\n    <tr>\r\n        <td style=\"height: 15px\" align=\"right\">\r\n            ");
            
            btnOK = new Button();
            btnOK.ID = "btnOK";
            btnOK.Text = "OK";
            btnOK.Click += new global::System.EventHandler(btnOK_Click);
            form1.Controls.Add(btnOK);
            
            AddLiteral(form1, "&nbsp;");
            
            btnCancel = new Button();
            btnCancel.ID = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.Click += new global::System.EventHandler(btnCancel_Click);
            form1.Controls.Add(btnCancel);
            
            AddLiteral(form1, "</td>\r\n     </tr>\r\n    </table>\r\n        ");
            
            RadAjaxManager1 = new global::Telerik.WebControls.RadAjaxManager();
            RadAjaxManager1.ID = "RadAjaxManager1";
            string[] ajaxControlIds = { "recurrenceNone", "recurrenceDaily", "recurrenceWeekly", "recurrenceMonthly" };
            string[] updatedControlIds = { "recurrenceNone", "recurrenceDaily", "recurrenceWeekly", "recurrenceMonthly", "panelRecurrence", "range10years", "rangeEndAfter", "rangeEndAfterAmt", "rangeEndBy", "rangeEndByDate" };
            foreach (string ajaxControlId in ajaxControlIds)
            {
                global::Telerik.WebControls.AjaxSetting setting = new global::Telerik.WebControls.AjaxSetting();
                setting.AjaxControlID = ajaxControlId;
                foreach (string updatedControlId in updatedControlIds)
                {
                    global::Telerik.WebControls.AjaxUpdatedControl updatedControl = new global::Telerik.WebControls.AjaxUpdatedControl();
                    updatedControl.ControlID = updatedControlId;
                    setting.UpdatedControls.Add(updatedControl);
                }
                RadAjaxManager1.AjaxSettings.Add(setting);
            }
            form1.Controls.Add(RadAjaxManager1);
            
            AddLiteral(form1, "\r\n   \r\n    </div>\r\n    ");
            
            AddLiteral(this, "\r\n</body>\r\n</html>\r\n");
        }
    }
}
