using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Telerik.Web.UI;

public partial class Status_Default : System.Web.UI.Page
{

    protected DataSet m_oWatchGroups = new DataSet();

    protected void Page_Load(object sender, EventArgs e)
    {
        // init DB
        Master.InitializeDB(null);

        // Put user code to initialize the page here
        if (this.IsPostBack == false)
        {
            // Defaults to watch item 1 when no selection was saved this session.
            long lWatchItemId = 1;

            // first see if a session var is set that was loaded from the config tab
            if (this.Session["StatusWatchItemId"] != null)
            {
                // Convert.ToInt32 throws if the saved value exceeds the int range, although it is
                // stored as a long.
                lWatchItemId = Convert.ToInt32(this.Session["StatusWatchItemId"]);
            }

            // load master report
            LoadStatusReport(lWatchItemId);

            // load tree view ctrl
            LoadTreeCtrl();

            // now expand the proper node in the tree...steps:
            // 1. look for Session variable which was set when a node was clicked
            // 2. if session is null, look for the master report
            if (this.Session["StatusTreeManagerSelected"] != null && ((string)this.Session["StatusTreeManagerSelected"]) != "")
            {
                RadTreeNode nodeSelected = treeManager.FindNodeByText(this.Session["StatusTreeManagerSelected"].ToString());
                if (nodeSelected != null)
                {
                    nodeSelected.Selected = true;
                }
                else
                {
                    // The saved node text no longer matches any node, so selection falls back to
                    // the master entry.
                    nodeSelected = treeManager.FindNodeByText("Master Status Report");
                    if (nodeSelected != null) { nodeSelected.Selected = true; };
                }
            }
            else
            {
                RadTreeNode nodeSelected = treeManager.FindNodeByText("Master Status Report");
                if (nodeSelected != null) { nodeSelected.Selected = true; };
            }

        }
    }

    protected void LoadTreeCtrl()
    {
        // load each tree root into the viewctrl
        RadTreeNode rootGroup = treeManager.Nodes.FindNodeByText("Watch Groups");

        if (rootGroup != null)
        {
            if (m_oWatchGroups != null)
            {
                m_oWatchGroups.Clear();
            }

            // load all user watch groups
            string sQuery = "SELECT DisplayName 'Watch Item Name'" +
                            "  FROM WatchGroup" +
                            " WHERE visible = 1" +
                            " ORDER BY DisplayOrder DESC";   // always sort by their display order

            // Tree nodes are built from the "Watch Item Name" alias, which GetWatchItemId later
            // matches against DisplayName.
            SqlDataReader reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);

            // add a new tree node for each watch group
            if (reader != null)
            {
                while (reader.Read())
                {
                    // add each user watch group name in the tree under ExMon Server Watch Items group
                    RadTreeNode nodeWatchGroup = new RadTreeNode(reader["Watch Item Name"].ToString());

                    rootGroup.Nodes.Add(nodeWatchGroup);
                }

                reader.Close();
            }

            // expand root node
            rootGroup.Expanded = true;
        }
    }



    protected long GetWatchItemId(string sDisplayName)
    {
        SqlDataReader reader = null;
        long lRetValue = -1;

        // look up the ID of the selected item in the DB
        string sQuery = string.Format("Select WatchItemId " +
                                      " FROM WatchGroup" +
                                      " WHERE DisplayName = '{0}' ", (sDisplayName ?? "").Replace("'", "''"));

        reader = Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sQuery);

        if (reader == null || reader.HasRows == false)
        {
            if (reader != null)
            {
                reader.Close();
            }
            return -1;
        }

        if (reader.Read())
        {
            // Only the first matching row is used if several groups share a display name.
            lRetValue = Convert.ToInt32(reader["WatchItemId"].ToString());
            reader.Close();
        }

        return lRetValue;
    }



    protected void treeManager_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        // "Master Status Report" is watch item 1. GetWatchItemId returns -1 for names with no
        // WatchGroup row, such as "Watch Groups"; the shown and saved report are then left unchanged.
        long lWatchItemId = e.Node.Text == "Master Status Report" ? 1 : GetWatchItemId(e.Node.Text);
        if (lWatchItemId > -1)
        {
            LoadStatusReport(lWatchItemId);
            // save watch item id and tree view selection for next time this page is loaded
            this.Session["StatusWatchItemId"] = lWatchItemId;
        }

        // The selected node's text is stored, not its id, because Page_Load restores the selection
        // with FindNodeByText on the next non-postback load.
        this.Session["StatusTreeManagerSelected"] = this.treeManager.SelectedNode.Text;
    }



    protected void LoadStatusReport(long lWatchItemId)
    {
        SettingsStatus oSettings = null;

        try
        {
            oSettings = new SettingsStatus();
            oSettings.Load(Master.m_oDBCore, lWatchItemId);

            this.outputLiteral.Text = PelvoTro.FileUtil.FileToString(oSettings.SaveFilename);
        }
        catch (Exception ex)
        {
            // A missing report surfaces as this exact message text, so it is treated as "not
            // generated yet" rather than a real failure; any other wording falls to the generic
            // error.
            if (ex.Message == "The device is not ready.\r\n")
            {
                Master.ErrorMessageText = "Cannot load status report.  The report has not been generated yet.  Ensure the service is started.";
                return;
            }
            else
            {
                Master.ErrorMessageText = string.Format("Cannot load status report: Error ({0})", ex.Message);
                return;
            }
        }

        // The report file is a full HTML page; stripping the outer html/body tags lets it sit
        // inside the master page's content panel without nesting documents. Only these exact tag
        // spellings are removed.
        this.outputLiteral.Text = this.outputLiteral.Text.Replace("<html>", "");
        this.outputLiteral.Text = this.outputLiteral.Text.Replace("<body>", "");
        this.outputLiteral.Text = this.outputLiteral.Text.Replace("<body class=\"status\">", "");
        this.outputLiteral.Text = this.outputLiteral.Text.Replace("</html>", "");
        this.outputLiteral.Text = this.outputLiteral.Text.Replace("</body>", "");
    }


}
