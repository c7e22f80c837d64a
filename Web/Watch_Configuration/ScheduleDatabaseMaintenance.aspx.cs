/*
 * Loads and saves the database-maintenance settings of one ScheduleItem row: whether to remove old
 * data, after how many of which unit, and whether to compress and repair. Page_Load reads the ids
 * from the query string on every request and fills the controls from the row only on the first
 * view. OK writes the controls back through UpdateScheduleItem, then goes back to
 * ScheduleItemProperties.aspx; Cancel goes back without saving. The unit dropdown's position is
 * what gets stored, so its item order has to match the stored values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class Watch_Configuration_ScheduleDatabaseMaintenance : System.Web.UI.Page
{
    protected CheckBox chkCompressAndRepair;
    protected CheckBox chkRemove;
    protected TextBox txtRemoveNum;
    protected DropDownList removeUOM;
    protected Button btnOK;
    protected Button btnCancel;

    public new WebWatchBot Master
    {
        get { return (WebWatchBot)base.Master; }
    }
    //members
    protected long m_lWatchItemId;
    protected long m_lScheduleItemId;
    private bool m_bNew;
    protected  void Page_Load(object sender, EventArgs e)
    {
        Master.InitializeDB(null);
        //QueryString
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        // A missing or zero WatchItemId converts to 0 and sends the user back to the manager page.
        if (m_lWatchItemId == 0)
            Response.Redirect("~/Watch_Configuration/Manager.aspx");
        m_bNew = Convert.ToBoolean(Request["New"]);
        // Convert.ToBoolean gives false for a missing value, so this line makes an absent New
        // parameter mean a new item.
        if (Request.QueryString["New"] == null)
            m_bNew = true;
        m_lScheduleItemId = Convert.ToInt32(Request["ScheduleItemId"]);

        // Loading only on the first view keeps posted-back edits from being overwritten before
        // btnOK_Click reads them.
        if (IsPostBack == false)
        {
            SqlDataReader reader = null;
            string sSQL = string.Format("SELECT [Remove],[RemoveNum],[RemoveUOM],[CompressAndRepair] " +
                "  FROM ScheduleItem " +
                "    WHERE ScheduleItemId = {0} ", m_lScheduleItemId);
            reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
            if (reader != null)
            {
                if (reader.HasRows && reader.Read())
                {
                    this.chkRemove.Checked = Convert.ToBoolean(reader["Remove"].ToString());
                    this.txtRemoveNum.Text = reader["RemoveNum"].ToString();
                    // The stored unit is the dropdown's zero-based index, and UpdateScheduleItem
                    // writes the index back the same way.
                    this.removeUOM.SelectedIndex = Convert.ToInt32(reader["RemoveUOM"].ToString());
                    this.chkCompressAndRepair.Checked = Convert.ToBoolean(reader["CompressAndRepair"].ToString());

                }
            }
        }

    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        if (UpdateScheduleItem() == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // The New flag is written back as True or False, and retUrl is passed on unchanged.
        Response.Redirect(string.Format("ScheduleItemProperties.aspx?watchItemId={0}&new={1}&scheduleItemId={2}&returl={3}", m_lWatchItemId, m_bNew, m_lScheduleItemId, Request["retUrl"]));
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
      Response.Redirect(string.Format("ScheduleItemProperties.aspx?watchItemId={0}&new={1}&scheduleItemId={2}&returl={3}", m_lWatchItemId, m_bNew, m_lScheduleItemId, Request["retUrl"]));
    }
    //UpdateScheduleItem
    protected bool UpdateScheduleItem()
    {
        int iRemoveNum;
        // Text that is not a whole number makes the save fail before any SQL runs.
        if (int.TryParse(this.txtRemoveNum.Text, out iRemoveNum) == false)
            return false;
        string sSQL = string.Format(
            "UPDATE ScheduleItem SET " +
            "[Remove] = {0} " +
            ",[RemoveNum] = {1} " +
            ",[RemoveUOM] = {2} " + 
            ",[CompressAndRepair] = {3} " +              
            "WHERE ScheduleItemId = {4} ", 
            ((this.chkRemove.Checked)? 1:0),
            iRemoveNum,
            this.removeUOM.SelectedIndex,
            ((this.chkCompressAndRepair.Checked) ? 1 : 0),               
            m_lScheduleItemId);
        if (Master.m_oDBCore.ExecuteQuery(sSQL) == false)
            return false;
        return true;
    }
}
