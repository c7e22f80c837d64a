using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Management;
using System.ServiceProcess;

public partial class Watch_Configuration_SettingsDns : BasePage
{
    /// <summary>
    /// Zero means no valid asset. It stays zero when the query string has no usable AssetID, and
    /// then nothing is loaded or queued.
    /// </summary>
    int AssetID = 0;

    /// <summary>
    /// Fills the form from the saved record only on the first GET. Without the IsPostBack guard, a
    /// postback would overwrite what the user typed with the stored values before btnOK_Click reads
    /// them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString.Count > 0)
            {
                // A missing key makes ToString throw, and a non-numeric value makes Parse throw.
                // Both are swallowed, so AssetID stays 0 and the form stays blank.
                try { AssetID = int.Parse(Request.QueryString["AssetID"].ToString()); }
                catch { }

                if (AssetID > 0)
                {
                    EmailAgent EA = new EmailAgent();
                    int AssetCount = 0;
                    int LatencyWarning = 0;
                    int LatencyError = 0;
                    int Enabled = 0;
                    string Host = "";
                    string Login = "";
                    string Password = "";
                    int CheckFrequency = 0;
                    string Description1 = "";
                    string Description2 = "";
                    string DNS = "";
                    int CheckType = 0;
                    int OnNoResponse = 0;
                    int OnWarning_Email = 0;
                    int OnWarning_Sound = 0;
                    int OnWarning_TextMessage = 0;
                    int OnWarning_ServiceCommand = 0;
                    int OnWarning_StartCommand = 0;
                    int OnWarning_EmailFrequency = 0;
                    int OnError_Email = 0;
                    int OnError_Sound = 0;
                    int OnError_TextMessage = 0;
                    int OnError_ServiceCommand = 0;
                    int OnError_StartCommand = 0;
                    int OnError_EmailFrequency = 0;
                    string ServiceHostName = "";
                    string ServiceName = "";
                    int ServiceWarningTimeout = 0;
                    int ServiceErrorTimeout = 0;
                    int ServiceStartWarningSeverity = 0;
                    string TestResults = "";
                    int ServiceWarningEmailFrequency = 0;
                    int ServiceErrorEmailFrequency = 0;
                    // These starting values only matter if the call below does not overwrite them
                    // through its ref parameters.
                    int WarningEmailTimeout = 300;
                    int ErrorEmailTimeout = 300;
                    int GlobalCommandTimeout = 3600;
                    int Port = 0;
                    int HttpProtocol = 0;
                    int HttpRedirect = 0;
                    int HttpRetry = 0;
                    int HttpVerify = 0;
                    int WarningResponseFrequency = 0;
                    string HttpUserName = "";
                    string HttpPassword = "";

                    // The parameter order must match GetAllConfigValues exactly. Many ints and
                    // strings sit next to each other, so a swapped argument still compiles but
                    // reads the wrong column. If the call returns false, every field is left empty
                    // and the list keeps its default selection.
                    if (WatchBotDatabaseAgent.GetAllConfigValues(AssetID, ref AssetCount,
                        ref Enabled, ref Host, ref Login, ref Password, ref CheckFrequency,
                        ref Description1, ref Description2, ref OnNoResponse, ref OnWarning_Email, ref OnWarning_Sound,
                        ref OnWarning_TextMessage, ref OnWarning_ServiceCommand, ref OnWarning_StartCommand,
                        ref OnError_Email, ref OnError_Sound, ref OnError_TextMessage, ref OnError_ServiceCommand,
                        ref OnError_StartCommand, ref ServiceHostName, ref ServiceName, ref ServiceWarningTimeout,
                        ref ServiceErrorTimeout, ref ServiceStartWarningSeverity, ref TestResults,
                        ref ServiceWarningEmailFrequency, ref ServiceErrorEmailFrequency, ref WarningEmailTimeout,
                        ref ErrorEmailTimeout, ref GlobalCommandTimeout, ref LatencyWarning, ref LatencyError,
                        ref CheckType, ref Port, ref DNS, ref HttpProtocol, ref HttpRedirect, ref HttpRetry,
                        ref HttpVerify, ref HttpUserName, ref HttpPassword, ref WarningResponseFrequency))
                    {
                        WatchURL.Text = Host;
                        // The saved TestResults value is shown as the search text. On save this
                        // field is filled from the ValidateDNS result, not copied from the text
                        // box.
                        SearchResult.Text = TestResults;
                        // This page keeps the DNS server in the generic Login column.
                        DnsServer.Text = Login;

                        // Port holds the record type code, not a network port. Codes 1 to 50 equal
                        // their list index. Codes 251 to 255 sit in list items 51 to 55, so 251
                        // gives index 51 and 255 gives index 55. This switch must stay the exact
                        // inverse of the one in btnOK_Click. The list order in the .aspx markup is
                        // part of the same contract, so inserting an item shifts every index after
                        // it.
                        switch (Port)
                        {
                            case 1:
                                DnsType.SelectedIndex = 1;
                                break;
                            case 2:
                                DnsType.SelectedIndex = 2;
                                break;
                            case 3:
                                DnsType.SelectedIndex = 3;
                                break;
                            case 4:
                                DnsType.SelectedIndex = 4;
                                break;
                            case 5:
                                DnsType.SelectedIndex = 5;
                                break;
                            case 6:
                                DnsType.SelectedIndex = 6;
                                break;
                            case 7:
                                DnsType.SelectedIndex = 7;
                                break;
                            case 8:
                                DnsType.SelectedIndex = 8;
                                break;
                            case 9:
                                DnsType.SelectedIndex = 9;
                                break;
                            case 10:
                                DnsType.SelectedIndex = 10;
                                break;
                            case 11:
                                DnsType.SelectedIndex = 11;
                                break;
                            case 12:
                                DnsType.SelectedIndex = 12;
                                break;
                            case 13:
                                DnsType.SelectedIndex = 13;
                                break;
                            case 14:
                                DnsType.SelectedIndex = 14;
                                break;
                            case 15:
                                DnsType.SelectedIndex = 15;
                                break;
                            case 16:
                                DnsType.SelectedIndex = 16;
                                break;
                            case 17:
                                DnsType.SelectedIndex = 17;
                                break;
                            case 18:
                                DnsType.SelectedIndex = 18;
                                break;
                            case 19:
                                DnsType.SelectedIndex = 19;
                                break;
                            case 20:
                                DnsType.SelectedIndex = 20;
                                break;
                            case 21:
                                DnsType.SelectedIndex = 21;
                                break;
                            case 22:
                                DnsType.SelectedIndex = 22;
                                break;
                            case 23:
                                DnsType.SelectedIndex = 23;
                                break;
                            case 24:
                                DnsType.SelectedIndex = 24;
                                break;
                            case 25:
                                DnsType.SelectedIndex = 25;
                                break;
                            case 26:
                                DnsType.SelectedIndex = 26;
                                break;
                            case 27:
                                DnsType.SelectedIndex = 27;
                                break;
                            case 28:
                                DnsType.SelectedIndex = 28;
                                break;
                            case 29:
                                DnsType.SelectedIndex = 29;
                                break;
                            case 30:
                                DnsType.SelectedIndex = 30;
                                break;
                            case 31:
                                DnsType.SelectedIndex = 31;
                                break;
                            case 32:
                                DnsType.SelectedIndex = 32;
                                break;
                            case 33:
                                DnsType.SelectedIndex = 33;
                                break;
                            case 34:
                                DnsType.SelectedIndex = 34;
                                break;
                            case 35:
                                DnsType.SelectedIndex = 35;
                                break;
                            case 36:
                                DnsType.SelectedIndex = 36;
                                break;
                            case 37:
                                DnsType.SelectedIndex = 37;
                                break;
                            case 38:
                                DnsType.SelectedIndex = 38;
                                break;
                            case 39:
                                DnsType.SelectedIndex = 39;
                                break;
                            case 40:
                                DnsType.SelectedIndex = 40;
                                break;
                            case 41:
                                DnsType.SelectedIndex = 41;
                                break;
                            case 42:
                                DnsType.SelectedIndex = 42;
                                break;
                            case 43:
                                DnsType.SelectedIndex = 43;
                                break;
                            case 44:
                                DnsType.SelectedIndex = 44;
                                break;
                            case 45:
                                DnsType.SelectedIndex = 45;
                                break;
                            case 46:
                                DnsType.SelectedIndex = 46;
                                break;
                            case 47:
                                DnsType.SelectedIndex = 47;
                                break;
                            case 48:
                                DnsType.SelectedIndex = 48;
                                break;
                            case 49:
                                DnsType.SelectedIndex = 49;
                                break;
                            case 50:
                                DnsType.SelectedIndex = 50;
                                break;
                            case 251:
                                DnsType.SelectedIndex = 51;
                                break;
                            case 252:
                                DnsType.SelectedIndex = 52;
                                break;
                            case 253:
                                DnsType.SelectedIndex = 53;
                                break;
                            case 254:
                                DnsType.SelectedIndex = 54;
                                break;
                            case 255:
                                DnsType.SelectedIndex = 55;
                                break;
                            // Any code with no case, including 0 and 51 to 250, falls back to the
                            // first "A" entry. List items 0 and 1 both read "A", but they
                            // round-trip differently: 0 saves as 0, and 1 saves as 1.
                            default:
                                DnsType.SelectedIndex = 0;
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaves without saving. The Cancel button has CausesValidation off, so an empty lookup field
    /// does not block it.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("WatchConfigurationList.aspx");
    }

    /// <summary>
    /// Converts the selection to a code, checks the host, runs a live test query and queues the
    /// change. The record is not written here; it is handed to EmailAgent's queue.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Stays 0 if the index matches no case, for example -1 when nothing is selected.
        int port = 0;

        // This is the inverse of the Page_Load mapping. Index 0 to 50 map to the same code, and 51
        // to 55 map to 251 to 255. For example, index 53 is stored as 253.
        switch (DnsType.SelectedIndex)
        {
            case 0:
                port = 0;
                break;
            case 1:
                port = 1;
                break;
            case 2:
                port = 2;
                break;
            case 3:
                port = 3;
                break;
            case 4:
                port = 4;
                break;
            case 5:
                port = 5;
                break;
            case 6:
                port = 6;
                break;
            case 7:
                port = 7;
                break;
            case 8:
                port = 8;
                break;
            case 9:
                port = 9;
                break;
            case 10:
                port = 10;
                break;
            case 11:
                port = 11;
                break;
            case 12:
                port = 12;
                break;
            case 13:
                port = 13;
                break;
            case 14:
                port = 14;
                break;
            case 15:
                port = 15;
                break;
            case 16:
                port = 16;
                break;
            case 17:
                port = 17;
                break;
            case 18:
                port = 18;
                break;
            case 19:
                port = 19;
                break;
            case 20:
                port = 20;
                break;
            case 21:
                port = 21;
                break;
            case 22:
                port = 22;
                break;
            case 23:
                port = 23;
                break;
            case 24:
                port = 24;
                break;
            case 25:
                port = 25;
                break;
            case 26:
                port = 26;
                break;
            case 27:
                port = 27;
                break;
            case 28:
                port = 28;
                break;
            case 29:
                port = 29;
                break;
            case 30:
                port = 30;
                break;
            case 31:
                port = 31;
                break;
            case 32:
                port = 32;
                break;
            case 33:
                port = 33;
                break;
            case 34:
                port = 34;
                break;
            case 35:
                port = 35;
                break;
            case 36:
                port = 36;
                break;
            case 37:
                port = 37;
                break;
            case 38:
                port = 38;
                break;
            case 39:
                port = 39;
                break;
            case 40:
                port = 40;
                break;
            case 41:
                port = 41;
                break;
            case 42:
                port = 42;
                break;
            case 43:
                port = 43;
                break;
            case 44:
                port = 44;
                break;
            case 45:
                port = 45;
                break;
            case 46:
                port = 46;
                break;
            case 47:
                port = 47;
                break;
            case 48:
                port = 48;
                break;
            case 49:
                port = 49;
                break;
            case 50:
                port = 50;
                break;
            case 51:
                port = 251;
                break;
            case 52:
                port = 252;
                break;
            case 53:
                port = 253;
                break;
            case 54:
                port = 254;
                break;
            case 55:
                port = 255;
                break;
        }

        // If the host is rejected, the method does nothing. There is no redirect, so the user
        // stays on the page with the entered values kept.
        if (WatchAgent.ValidateIP_Hostname(WatchURL.Text)==true)
        {
            // AssetID is a field, but each request creates a new page object. The value parsed
            // during the first GET is gone, so it has to be read from the query string again here.
            try { AssetID = int.Parse(Request.QueryString["AssetID"].ToString()); }
            catch { }

            // A host that passes validation but has no valid AssetID still redirects to the list,
            // without queuing anything.
            if (AssetID > 0)
            {
                EmailAgent EA = new EmailAgent();
                ConfigurationChange config = new ConfigurationChange();

                config.assetID = AssetID;
                // The values below, apart from the URL, Port, DnsServer and TestResult, are fixed
                // literals. They do not come from the record loaded in Page_Load, so every save
                // from this page resets them to these numbers.
                config.watchEnabled = -1;
                config.watchURL = WatchURL.Text;
                config.watchAddHost = 200;
                config.watchCheckFrequency = 900;
                config.watchOnNoResponse = 4;
                config.watchOnWarningEmail = 4;
                config.watchOnWarningTextMessage = 5;
                config.watchOnWarningSoundAlert = 4;
                config.watchOnWarningExecuteCommand = 5;
                config.watchOnWarningStartCommand = 5;
                config.watchOnWarningEmailFrequency = 14400;
                config.watchOnErrorEmail = 5;
                config.watchOnErrorTextMessage = 5;
                config.watchOnErrorSoundAlert = 4;
                config.watchOnErrorExecuteCommand = 5;
                config.watchOnErrorStartCommand = 5;
                config.watchOnErrorEmailFrequency = 3600;
                config.WarningResponseFrequency = 2;
                // This is the same CheckType that GetAllConfigValues returns, always set to 4 by
                // this page.
                config.CheckType = 4;
                config.Port = port;
                config.DnsServer = DnsServer.Text;
                // The query runs synchronously inside the request before anything is queued. A
                // slow or unreachable DNS server delays the save by however long ValidateDNS
                // takes. An empty DnsServer or SearchResult is passed through unchanged.
                config.TestResult = WatchAgent.ValidateDNS(port, WatchURL.Text, DnsServer.Text, SearchResult.Text);
                config.HttpProtocol = 40;
                config.HttpRedirect = 72;
                config.HttpRetry = 44;
                config.HttpVerify = 45;
                // The HTTP credentials are cleared on every save from this page.
                config.HttpUserName = "";
                config.HttpPassword = "";

                // The change is only queued. The redirect that follows does not wait for it to be
                // applied, so the list page may still show the old values.
                EA.QueueConfigChange(config);
            }
            // Response.Redirect ends the response here, so code placed after this line would not
            // run on this path.
            Response.Redirect("WatchConfigurationList.aspx");
        }
    }
}
