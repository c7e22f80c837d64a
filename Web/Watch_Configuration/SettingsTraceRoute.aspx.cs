/*
 * An ASP.NET page that edits the trace route hop limit and hop timeout for one watch item. The
 * form is built in code inside a master page placeholder. On the first load it is filled from the
 * WatchTracert row for that item. On OK it replaces that row with a delete followed by an insert.
 * OK and Cancel both return to the item's properties page. Page_Load sets the item id and new flag
 * on every request, including postbacks, because the button handlers run after it and read those
 * fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Implementing IRequiresSessionState gives the page read/write session access.
/// </summary>
public class Watch_Configuration_SettingsTraceRoute : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected TextBox tracertHopLimit;
    protected RangeValidator RangeValidator1;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tracertHopTimeout;
    protected RangeValidator RangeValidator2;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected Button btnOK;
    protected Button btnCancel;

    /// <summary>
    /// Read from the WatchItemId request value on each request; zero stands for no item and
    /// triggers a redirect before any database work.
    /// </summary>
    private long m_lWatchItemId = 0;

    /// <summary>
    /// Parsed from the New request value and echoed as new= on every redirect, so the properties
    /// page keeps its mode.
    /// </summary>
    private bool m_bNew;

    /// <summary>
    /// Used as the visible text of both validator kinds, so an empty box and an out-of-range number
    /// show the same message.
    /// </summary>
    private const string ValueRangeMessage = "Please enter a value between 1 and 999";

    /// <summary>
    /// Wires BuildContent as the template for the master's ContentPlaceHolder2, so the form
    /// controls exist only after the master instantiates that template.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        MasterPageFile = "~/WebWatchBot.master";
        Title = "WebWatchBot Online - Trace Route Settings";
        AddContentTemplate("ContentPlaceHolder2", new CompiledTemplateBuilder(BuildContent));
    }

    /// <summary>
    /// Rendered order equals the order of Controls.Add, so the literal HTML fragments must stay
    /// between the controls they surround. The defaults of 64 and 10 set here are replaced on first
    /// load by Page_Load.
    /// </summary>
    private void BuildContent(Control container)
    {
        AddLiteral(container, "\r\n    <h2>\r\n        Trace Route Settings</h2>\r\n        <table class=\"wireFrame\" width=\"400\" align=\"center\">\r\n            <tr>\r\n                <td>\r\n                    <table class=\"wireFrame\" width=\"380\">\r\n                        <tr>\r\n                            <td align=\"left\">\r\n                                <h4>\r\n                                    Hop Limits<br />\r\n                                </h4>\r\n                                <table width=\"100%\">\r\n                                    <tr>\r\n                                        <td align=\"right\" width=\"50%\">\r\n                                            Hop limit</td>\r\n                                        <td width=\"50%\">\r\n                                            ");

        tracertHopLimit = new TextBox();
        tracertHopLimit.ID = "tracertHopLimit";
        tracertHopLimit.Columns = 3;
        tracertHopLimit.Text = "64";
        container.Controls.Add(tracertHopLimit);

        AddLiteral(container, "\r\n                                            ");
        // Validators find their box by this ID string within the same naming container, so it must
        // match the TextBox ID set above.
        RangeValidator1 = CreateRangeValidator("RangeValidator1", "tracertHopLimit");
        container.Controls.Add(RangeValidator1);

        AddLiteral(container, "\r\n                                            ");
        RequiredFieldValidator1 = CreateRequiredValidator("RequiredFieldValidator1", "tracertHopLimit");
        container.Controls.Add(RequiredFieldValidator1);

        AddLiteral(container, "</td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td align=\"right\" width=\"50%\">\r\n                                            Hop Timeout</td>\r\n                                        <td width=\"50%\">\r\n                                            ");

        tracertHopTimeout = new TextBox();
        tracertHopTimeout.ID = "tracertHopTimeout";
        tracertHopTimeout.Columns = 3;
        tracertHopTimeout.Text = "10";
        container.Controls.Add(tracertHopTimeout);

        AddLiteral(container, "\r\n                                            ");
        RangeValidator2 = CreateRangeValidator("RangeValidator2", "tracertHopTimeout");
        container.Controls.Add(RangeValidator2);

        AddLiteral(container, "\r\n                                            ");
        RequiredFieldValidator2 = CreateRequiredValidator("RequiredFieldValidator2", "tracertHopTimeout");
        container.Controls.Add(RequiredFieldValidator2);

        AddLiteral(container, "</td>\r\n                                    </tr>\r\n                                </table>\r\n                                &nbsp;&nbsp;<br />\r\n                                &nbsp;&nbsp;\r\n                                <br />\r\n                           </td>\r\n                        </tr>\r\n                    </table>\r\n    </td>\r\n    </tr>\r\n    <tr>\r\n        <td style=\"height: 15px\" align=\"right\">\r\n            ");

        btnOK = new Button();
        btnOK.ID = "btnOK";
        btnOK.Text = "OK";
        btnOK.Click += btnOK_Click;
        container.Controls.Add(btnOK);

        AddLiteral(container, "&nbsp;");

        btnCancel = new Button();
        btnCancel.ID = "btnCancel";
        btnCancel.Text = "Cancel";
        // Without validation, Cancel still posts back and redirects even when the boxes hold
        // invalid values.
        btnCancel.CausesValidation = false;
        btnCancel.Click += btnCancel_Click;
        container.Controls.Add(btnCancel);

        AddLiteral(container, "</td>\r\n     </tr>\r\n    </table>\r\n    <p>\r\n        &nbsp;</p>\r\n");
    }

    private static void AddLiteral(Control container, string text)
    {
        container.Controls.Add(new LiteralControl(text));
    }

    /// <summary>
    /// The integer range is inclusive and matches the 1–999 check in btnOK_Click. The range
    /// validator passes an empty box, which is why each box also gets a required-field validator.
    /// </summary>
    private static RangeValidator CreateRangeValidator(string id, string controlToValidate)
    {
        RangeValidator validator = new RangeValidator();
        validator.ID = id;
        validator.ControlToValidate = controlToValidate;
        validator.Display = ValidatorDisplay.Dynamic;
        validator.ErrorMessage = "RangeValidator";
        validator.MaximumValue = "999";
        validator.MinimumValue = "1";
        validator.Type = ValidationDataType.Integer;
        validator.Text = ValueRangeMessage;
        return validator;
    }

    /// <summary>
    /// Catches the empty box that the range validator lets through.
    /// </summary>
    private static RequiredFieldValidator CreateRequiredValidator(string id, string controlToValidate)
    {
        RequiredFieldValidator validator = new RequiredFieldValidator();
        validator.ID = id;
        validator.ControlToValidate = controlToValidate;
        validator.Display = ValidatorDisplay.Dynamic;
        validator.ErrorMessage = "RequiredFieldValidator";
        validator.Text = ValueRangeMessage;
        return validator;
    }

    /// <summary>
    /// InitializeDB must run before any m_oDBCore use. On postback it returns early so the user's
    /// typed values are not overwritten by the stored ones.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        m_bNew = Convert.ToBoolean(Request["New"]);
        m_lWatchItemId = Convert.ToInt32(Request["WatchItemId"]);
        if (m_lWatchItemId == 0)
        {
            // Sends only the new flag, because there is no item id to pass back.
            Response.Redirect("WatchItemProperties.aspx?new=" + m_bNew);
            return;
        }
        ((WebWatchBot)Master).InitializeDB(null);
        if (IsPostBack)
            return;
        System.Data.SqlClient.SqlDataReader sdReader = null;
        // Only the first row returned is used.
        string strSelect = "SELECT  [TracertHopLimit] ,[TracertHopTimeout]   FROM WatchTracert WHERE WatchItemId = " + m_lWatchItemId;
        sdReader = ((WebWatchBot)Master).m_oDBCore.ExecuteQueryGetSqlDataReader(strSelect);
        if (sdReader.Read() && sdReader != null && sdReader.HasRows == true)
        {
            tracertHopLimit.Text = sdReader["TracertHopLimit"].ToString();
            tracertHopTimeout.Text = sdReader["TracertHopTimeout"].ToString();
        }
        else
        {
            // With no stored row, the same defaults as BuildContent are shown.
            tracertHopLimit.Text = "64";
            tracertHopTimeout.Text = "10";
        }
        sdReader.Close();
    }


    /// <summary>
    /// Rechecks both values on the server against the validators' 1–999 range. For example, "0" or
    /// "1000" returns without touching the database.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        string strQuery = null;

        if ((this.tracertHopLimit.Text == "") ||
            (this.tracertHopLimit.Text == null) ||
            (Convert.ToInt32(this.tracertHopLimit.Text) < 1) ||
            (Convert.ToInt32(this.tracertHopLimit.Text) > 999))
            return;
        int hopTimeout;
        // A non-numeric timeout, or one outside 1–999, ends the click with no change to the database.
        if (!int.TryParse(this.tracertHopTimeout.Text, out hopTimeout) || hopTimeout < 1 || hopTimeout > 999)
            return;
        // Deleting first makes the insert replace this item's row instead of adding a second one.
        // If the delete fails, the master shows the error text and the old row stays.
        strQuery = string.Format("DELETE FROM WatchTracert WHERE WatchItemId = {0}", this.m_lWatchItemId);
        if (!((WebWatchBot)this.Master).m_oDBCore.ExecuteQuery(strQuery))
        {
            ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
            return;
        }
        // Stores the parsed integers rather than the raw text, so "007" is saved as 7.
        strQuery = "INSERT INTO WatchTracert ( " + "WatchItemId, " + "TracertHopLimit, " + "TracertHopTimeout " + ") VALUES (  " + " " + this.m_lWatchItemId + ", " +
                   " " + Convert.ToInt32(this.tracertHopLimit.Text) + ", " +
                   " " + hopTimeout + "  " + ") ";
        // If this insert fails after the delete succeeded, the item has no row, and the next first
        // load shows 64 and 10.
        if (!((WebWatchBot)this.Master).m_oDBCore.ExecuteQuery(strQuery))
        {
            ((WebWatchBot)this.Master).ErrorMessageText = ((WebWatchBot)this.Master).m_oDBCore.GetLastError();
            return;
        }
        // Returns to the properties page with both the item id and the new flag, only after both
        // queries succeed.
        Response.Redirect("WatchItemProperties.aspx?watchItemId=" + this.m_lWatchItemId + "&new=" + this.m_bNew);
    }

    /// <summary>
    /// Leaves the database unchanged and returns with the same parameters as a successful save.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("WatchItemProperties.aspx?watchItemId=" + this.m_lWatchItemId + "&new=" + this.m_bNew);
    }
}
