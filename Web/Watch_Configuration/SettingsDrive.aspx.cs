/*
 * Edits the free-space watch settings for one drive of a watch item: a drive letter plus total,
 * free and available sizes, each with a comparison operand and a unit picked from a drop-down.
 * Page_Load gets the watch item id from the query string or ViewState. On first load it reads the
 * saved WatchDrive row and shows each size scaled down from bytes by 1024 per unit index. The unit
 * handlers rescale the typed value when a unit changes, using ViewState to remember which unit
 * each box is shown in. OK converts the sizes back to bytes, replaces the row and returns to the
 * watch item properties page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Watch_Configuration_SettingsDrive : System.Web.UI.Page
{
    protected TextBox letter;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected DropDownList totalOperand;
    protected TextBox total;
    protected DropDownList totalUOM;
    protected DropDownList freeOperand;
    protected TextBox free;
    protected DropDownList freeUOM;
    protected DropDownList availableOperand;
    protected TextBox available;
    protected DropDownList availableUOM;
    protected Button btnOK;
    protected Button btnCancel;
    /// <summary>
    /// Id of the watch item being edited. It comes from the WatchItemId query value, or from
    /// ViewState when that value is missing or 0, and is used in every query and redirect.
    /// </summary>
    private long m_lWatchItemId;
    /// <summary>
    /// The New query flag, read on each load and passed back unchanged on every redirect to the
    /// properties page.
    /// </summary>
    private bool m_bNew;
    protected Telerik.WebControls.RadAjaxManager RadAjaxManager1;


    /// <summary>
    /// A strongly typed property for the Profile instance of the default provider
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    /// <summary>
    /// A strongly typed property for the Application instance of the default provider
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// A strongly typed property for the Master instance of the page.
    /// </summary>
    public new ASP.webwatchbot_master Master
    {
        get
        {
            // Gives typed access to the master page's InitializeDB, m_oDBCore and
            // ErrorMessageText, which this page uses for all database work and error display.
            return (ASP.webwatchbot_master)(base.Master);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert returns false and 0 for a missing query value, so a request without WatchItemId
        // falls into the ViewState branch below.
        m_bNew = Convert.ToBoolean( Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        if (m_lWatchItemId != 0)
        {
            // Kept in ViewState so that later postbacks without the query value still know which
            // item they edit.
            ViewState.Add("WatchItemId", m_lWatchItemId);
        }
        else
        {
            if (ViewState["WatchItemId"] == null)
            {
                // With no id from either source there is nothing to edit, so the user is sent to
                // the properties page with only the new flag.
                Response.Redirect(string.Format("WatchItemProperties.aspx?new={0}",m_bNew));
                return;
            }
            // Reuses the id that an earlier request stored in ViewState.
            m_lWatchItemId = Convert.ToUInt32(ViewState["WatchItemId"].ToString());
        }

        // The database must be initialised here, before the first-load query below and before the
        // button handlers, which all go through Master.m_oDBCore.
        Master.InitializeDB(null);
        if (!IsPostBack)
        {
            SqlDataReader oReader = null;
            string sSql = "SELECT [Id]" +
                    ",[WatchItemId]" +
                    ",[Letter]" +
                    ",[Total]" +
                    ",[TotalOperand]" +
                    ",[Free]" +
                    ",[FreeOperand]" +
                    ",[Available]" +
                    ",[AvailableOperand]" +
                    ",[AvailableUOM]" +
                    ",[FreeUOM]" +
                    ",[TotalUOM]" +
            " FROM [WatchDrive] " +
                " WHERE WatchItemId = " + m_lWatchItemId;

            oReader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSql);

            // On a query error the message is shown and the controls keep their defaults, and no
            // unit indices are stored in ViewState.
            if (Master.m_oDBCore.GetLastError() != null)
            {
                Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
                return;
            }
            // Only the first row returned for the item is loaded.
            if (oReader.Read() == true && oReader != null && oReader.HasRows == true)
            {
                letter.Text = oReader["Letter"].ToString();
                // The operand and unit columns hold drop-down indices, not text, so they are
                // applied as SelectedIndex values.
                totalOperand.SelectedIndex = Convert.ToInt32(oReader["TotalOperand"].ToString());
                totalUOM.SelectedIndex = Convert.ToInt32(oReader["TotalUOM"].ToString());
                availableOperand.SelectedIndex = Convert.ToInt32(oReader["AvailableOperand"].ToString());
                availableUOM.SelectedIndex = Convert.ToInt32(oReader["AvailableUOM"].ToString());
                freeOperand.SelectedIndex = Convert.ToInt32(oReader["FreeOperand"].ToString());
                freeUOM.SelectedIndex = Convert.ToInt32(oReader["FreeUOM"].ToString());
                // Sizes are stored in bytes. Each unit index step divides by 1024 with integer
                // truncation, so 5368709120 at index 3 shows as 5, and 1536 at index 1 shows as 1.
                ulong uTotal = Convert.ToUInt64(oReader["total"].ToString());
                ulong uFree = Convert.ToUInt64(oReader["free"].ToString());
                ulong uAvailable = Convert.ToUInt64(oReader["available"].ToString());
                for (uint u = 0; u < totalUOM.SelectedIndex; u++)
                {
                    uTotal = uTotal / 1024;
                }
                total.Text = uTotal.ToString();
                for (uint i = 0; i < freeUOM.SelectedIndex; i++)
                {
                    uFree = uFree / 1024;
                }
                free.Text = uFree.ToString();
                for (uint i = 0; i < availableUOM.SelectedIndex; i++)
                {
                    uAvailable = uAvailable / 1024;
                }
                available.Text = uAvailable.ToString();
                // Records the unit each box is now shown in, which the SelectedIndexChanged
                // handlers read as the old unit when rescaling.
                ViewState.Add("totalUOM", totalUOM.SelectedIndex);
                ViewState.Add("freeUOM", freeUOM.SelectedIndex);
                ViewState.Add("availableUOM", availableUOM.SelectedIndex);
            }
            else
            {
                // With no saved row, the boxes are treated as being in unit index 2.
                ViewState.Add("totalUOM", 2);
                ViewState.Add("freeUOM", 2);
                ViewState.Add("availableUOM", 2);
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        string sSql = null;
        // The sizes are checked before the saved row is deleted, so a refused size keeps it.
        ulong uSize;
        // An empty box is allowed and is saved as 0 below; anything else must parse as an unsigned
        // whole number.
        if ((total.Text != "" && !ulong.TryParse(total.Text, out uSize)) ||
            (free.Text != "" && !ulong.TryParse(free.Text, out uSize)) ||
            (available.Text != "" && !ulong.TryParse(available.Text, out uSize)))
        {
            Master.ErrorMessageText = "Sizes must be whole numbers.";
            return;
        }
        // Removes any existing row for the item so that the insert below replaces it rather than
        // adding a second row.
        sSql = string.Format("DELETE FROM WatchDrive WHERE WatchItemId = {0}", m_lWatchItemId);
        if (Master.m_oDBCore.ExecuteQuery(sSql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        ulong uTotal = 0;
        ulong uFree = 0;
        ulong uAvailable = 0;
        if (total.Text != "")
        {
            uTotal = Convert.ToUInt64(total.Text);
        }
        // Converts back to bytes by multiplying by 1024 per unit index, the reverse of Page_Load:
        // 5 at index 3 becomes 5 × 1024³ = 5368709120.
        for (int i = 0; i < totalUOM.SelectedIndex; i++)
        {
            uTotal = uTotal * 1024;
        }
        if (free.Text != "")
        {
            uFree = Convert.ToUInt64(free.Text);
        }
        for (int i = 0; i < freeUOM.SelectedIndex; i++)
        {
            uFree = uFree * 1024;
        }
        if (available.Text != "")
        {
            uAvailable = Convert.ToUInt64(available.Text);
        }
        for (int i = 0; i < availableUOM.SelectedIndex; i++)
        {
            uAvailable = uAvailable * 1024;
        }
        // Single quotes are doubled because the letter is placed inside a quoted SQL literal, both
        // in the insert and in the WatchItem update.
        string sLetter = letter.Text.Replace("'", "''");
        sSql = "INSERT INTO [WatchDrive]" +
               "([WatchItemId]" +
               ",[Letter]" +
               ",[Total]" +
               ",[TotalOperand]" +
               ",[Free]" +
               ",[FreeOperand]" +
               ",[Available]" +
               ",[AvailableOperand]" +
               ",[AvailableUOM]" +
               ",[FreeUOM]" +
               ",[TotalUOM])" +
         " VALUES ({0}" +
               ",'{1}'" +
               ",{2}" +
               ",{3}" +
               ",{4}" +
               ",{5}" +
               ",{6}" +
               ",{7}" +
               ",{8}" +
               ",{9}" +
               ",{10}" +
               ")";

        // Operands and units are saved as their drop-down indices, matching how Page_Load restores
        // them.
        sSql = string.Format(sSql,
            m_lWatchItemId,
           sLetter,
           uTotal,
           totalOperand.SelectedIndex,
           uFree,
           freeOperand.SelectedIndex,
           uAvailable,
           availableOperand.SelectedIndex,
           availableUOM.SelectedIndex,
           freeUOM.SelectedIndex,
           totalUOM.SelectedIndex);
        if (Master.m_oDBCore.ExecuteQuery(sSql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // The watch item's WatchUrl column is also set to the drive letter.
        sSql = "UPDATE WatchItem SET [WatchUrl] = '{0}' WHERE Id = {1}";
        sSql = string.Format(sSql, sLetter, m_lWatchItemId);
        if (Master.m_oDBCore.ExecuteQuery(sSql) == false)
        {
            Master.ErrorMessageText = Master.m_oDBCore.GetLastError();
            return;
        }
        // Reached only when all three statements succeed; any failure returns earlier with the
        // database error shown.
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving anything, keeping the item id and the new flag.
        Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }

    /// <summary>
    /// Rescales the total box so that it shows the same size in the newly chosen unit.
    /// </summary>
    protected void totalUOM_SelectedIndexChanged(object sender, EventArgs e)
    {
        ulong uTotal = 0;
        if (total.Text != "")
        {
            uTotal = Convert.ToUInt64(total.Text);
        }
        // Without a remembered unit, the old unit equals the new one, so the value is left
        // unchanged.
        uint uOldUOM = Convert.ToUInt32(totalUOM.SelectedIndex);
        if (ViewState["totalUOM"] != null)
        {
            uOldUOM = Convert.ToUInt32(ViewState["totalUOM"].ToString());
        }
        // A higher index is a larger unit, so the number shrinks. Going from index 1 to 3, the
        // value 2 becomes 2 / 1024 / 1024 = 0 after truncation. The other way, 2 from index 3 to 1
        // becomes 2097152.
        if (uOldUOM < totalUOM.SelectedIndex)
        {
            for (uint u = 0; u < totalUOM.SelectedIndex - uOldUOM; u++)
            {
                uTotal = uTotal / 1024;
            }
        }
        else
        {
            for (uint u = 0; u < uOldUOM - totalUOM.SelectedIndex; u++)
            {
                uTotal = uTotal * 1024;
            }
        }
        // Stored as the current unit so the next change rescales from here. Page_Load stores an
        // int and this stores a uint; reading it back through ToString accepts either.
        ViewState["totalUOM"] = (uint)totalUOM.SelectedIndex;
        total.Text = uTotal.ToString();
    }

    /// <summary>
    /// Applies the same rescaling as the total handler to the free box and its remembered unit.
    /// </summary>
    protected void freeUOM_SelectedIndexChanged(object sender, EventArgs e)
    {
        ulong uFree = 0;
        if (free.Text != "")
        {
            uFree = Convert.ToUInt64(free.Text);
        }
        uint uOldUOM = Convert.ToUInt32(freeUOM.SelectedIndex);
        if (ViewState["freeUOM"] != null)
        {
            uOldUOM = Convert.ToUInt32(ViewState["freeUOM"].ToString());
        }
        if (uOldUOM < freeUOM.SelectedIndex)
        {
            for (uint u = 0; u < freeUOM.SelectedIndex - uOldUOM; u++)
            {
                uFree = uFree / 1024;
            }
        }
        else
        {
            for (uint u = 0; u < uOldUOM - freeUOM.SelectedIndex; u++)
            {
                uFree = uFree * 1024;
            }
        }
        ViewState["freeUOM"] = (uint)freeUOM.SelectedIndex;
        free.Text = uFree.ToString();
    }

    /// <summary>
    /// Applies the same rescaling as the total handler to the available box and its remembered
    /// unit.
    /// </summary>
    protected void availableUOM_SelectedIndexChanged(object sender, EventArgs e)
    {
        ulong uAvailable = 0;
        if (available.Text != "")
        {
            uAvailable = Convert.ToUInt64(available.Text);
        }
        uint uOldUOM = Convert.ToUInt32(availableUOM.SelectedIndex);
        if (ViewState["availableUOM"] != null)
        {
            uOldUOM = Convert.ToUInt32(ViewState["availableUOM"].ToString());
        }
        if (uOldUOM < availableUOM.SelectedIndex)
        {
            for (uint u = 0; u < availableUOM.SelectedIndex - uOldUOM; u++)
            {
                uAvailable = uAvailable / 1024;
            }
        }
        else
        {
            for (uint u = 0; u < uOldUOM - availableUOM.SelectedIndex; u++)
            {
                uAvailable = uAvailable * 1024;
            }
        }
        ViewState["availableUOM"] = (uint)availableUOM.SelectedIndex;
        available.Text = uAvailable.ToString();
    }
}
