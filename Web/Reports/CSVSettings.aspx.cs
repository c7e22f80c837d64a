/*
 * Loads the CSV export settings of one ReportItem row (header-row flag, row end delimiter, field
 * delimiter) into the page's controls, and writes them back when OK is clicked. On every request,
 * Page_Load reads the WatchItemId and ReportItemId keys, but it only queries the database on the
 * first, non-postback load. The row delimiter list index maps to a fixed set of strings, and this
 * same mapping appears in both Page_Load and btnOK_Click, so the two must stay in step. Every
 * radio button handler and Page_Load call CheckOtherField, so the free-text delimiter box tracks
 * the current radio choice. OK and Cancel both return to the Properties page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class Reports_CSVSettings : System.Web.UI.Page
{
    private int m_lWatchItemId;
    private int m_lReportItemId;
    private bool m_bNew;

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.InitializeDB(null);

        // Convert.ToInt32 of a missing (null) request value yields 0, which the check below treats
        // as "no item" and answers with a redirect.
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        m_lReportItemId = Convert.ToInt32(Request["ReportItemId"]);
        m_bNew = System.Convert.ToBoolean(Request["New"]);

        if (m_lWatchItemId == 0 || m_lReportItemId == 0)
        {
            Response.Redirect("~/Reports/Default.aspx");
            Response.End();
        }

        if (!IsPostBack)
        {
            string strSQL = string.Format(@"
                SELECT [FirstRowHasColumnNames]
                      ,[EndOfLineDelemiter]
                      ,[FieldDelimiter]
                  FROM ReportItem
                 WHERE WatchItemId = {0}
                   AND Id = {1}
            ", m_lWatchItemId, m_lReportItemId);
            SqlDataReader rdr = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(strSQL);

            // When no row matches, the last database error is shown, the reader is closed if one
            // exists, and the controls stay at their markup defaults.
            if (rdr == null || ! rdr.HasRows || ! rdr.Read())
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                if (rdr != null)
                    rdr.Close();
                return;
            }

            // Index 7 is the fallback, and btnOK_Click saves it as an empty string, so any stored
            // value not listed below also shows as index 7.
            rowDelimiter.SelectedIndex = 7;

            // Each stored string selects its list position, for example "\n" selects 1 and "|"
            // selects 6; this is the inverse of the switch in btnOK_Click.
            if (rdr["EndOfLineDelemiter"].ToString() == "\r\n")
                rowDelimiter.SelectedIndex = 0;
            if (rdr["EndOfLineDelemiter"].ToString() == "\n")
                rowDelimiter.SelectedIndex = 1;
            if (rdr["EndOfLineDelemiter"].ToString() == "\r")
                rowDelimiter.SelectedIndex = 2;
            if (rdr["EndOfLineDelemiter"].ToString() == ";")
                rowDelimiter.SelectedIndex = 3;
            if (rdr["EndOfLineDelemiter"].ToString() == ",")
                rowDelimiter.SelectedIndex = 4;
            if (rdr["EndOfLineDelemiter"].ToString() == "\t")
                rowDelimiter.SelectedIndex = 5;
            if (rdr["EndOfLineDelemiter"].ToString() == "|")
                rowDelimiter.SelectedIndex = 6;

            // Any stored value other than "0" counts as checked, so "1" ticks the box.
            chkFirstRowHasColumnNames.Checked = (rdr["FirstRowHasColumnNames"].ToString()=="0"?false:true);
            if (rdr["FieldDelimiter"].ToString() == ",")
                btnComma.Checked = true;
            else if (rdr["FieldDelimiter"].ToString() == ";")
                btnSemicolon.Checked = true;
            else if (rdr["FieldDelimiter"].ToString() == "\t")
                btnTab.Checked = true;
            else
                btnOther.Checked = true;

            // The text box always receives the stored field delimiter, even when a preset radio
            // matched; CheckOtherField then disables it unless Other is chosen.
            txtOther.Text = rdr["FieldDelimiter"].ToString();
            rdr.Close();

        }
        // This runs on postbacks too, so the enabled state of txtOther follows the radio selection
        // of the current request.
        CheckOtherField();
    }

    protected void btnComma_CheckedChanged(object sender, EventArgs e)
    {
        CheckOtherField();
    }

    protected void btnTab_CheckedChanged(object sender, EventArgs e)
    {
        CheckOtherField();
    }

    protected void btnSemicolon_CheckedChanged(object sender, EventArgs e)
    {
        CheckOtherField();
    }

    protected void btnOther_CheckedChanged(object sender, EventArgs e)
    {
        CheckOtherField();
    }

    protected void CheckOtherField()
    {
        if (btnOther.Checked)
        {
            txtOther.Enabled = true;
        }
        else
        {
            txtOther.Enabled = false;
        }

    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strNewlineDelimiter = "";

        // A selected index of 7, or no selection at all (-1), leaves the row delimiter as an empty
        // string.
        switch (rowDelimiter.SelectedIndex)
        {
            case 0:
                strNewlineDelimiter = "\r\n";
                break;
            case 1:
                strNewlineDelimiter = "\n";
                break;
            case 2:
                strNewlineDelimiter = "\r";
                break;
            case 3:
                strNewlineDelimiter = ";";
                break;
            case 4:
                strNewlineDelimiter = ",";
                break;
            case 5:
                strNewlineDelimiter = "\t";
                break;
            case 6:
                strNewlineDelimiter = "|";
                break;
            case 7:
                strNewlineDelimiter = "";
                break;
 
        }

        // Each preset radio overwrites txtOther, so the SQL below takes the field delimiter from
        // txtOther.Text alone; for example, Tab saves "\t".
        if (btnComma.Checked)
        {
            txtOther.Text = ",";
        }
        if (btnTab.Checked)
            txtOther.Text = "\t";
        if (btnSemicolon.Checked)
            txtOther.Text = ";";


        // The header flag is written as 1 or 0, and single quotes in the field delimiter are
        // doubled to fit inside the quoted SQL literal.
        string strSQL = String.Format(@"
            UPDATE [ReportItem]
            SET [FirstRowHasColumnNames] = {0}
                ,[EndOfLineDelemiter] = '{1}'
                ,[FieldDelimiter] = '{2}'
            WHERE WatchItemId = {3}
            AND Id = {4}
            ", chkFirstRowHasColumnNames.Checked ? "1" : "0"
            , strNewlineDelimiter
            , txtOther.Text.Replace("'", "''")
            , m_lWatchItemId
            , m_lReportItemId
        );

        // If the update fails, the page stays open and shows the database error instead of
        // redirecting.
        if (! Master.m_oDBCore.ExecuteQuery(strSQL))
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }

        Response.Redirect(String.Format("~/Reports/Properties.aspx?watchItemId={0}&new=false&ReportItemId={1}&retUrl=Reports/Properties.aspx", m_lWatchItemId, m_lReportItemId));
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel returns to the same Properties URL as OK, without writing anything.
        Response.Redirect(String.Format("~/Reports/Properties.aspx?watchItemId={0}&new=false&ReportItemId={1}&retUrl=Reports/Properties.aspx", m_lWatchItemId, m_lReportItemId));
    }
}
