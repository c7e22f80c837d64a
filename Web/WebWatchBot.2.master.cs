using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using WW.Data;

public partial class WebWatchBot : System.Web.UI.MasterPage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Culture and language are set only on the first request; postbacks skip this call.
        if (!IsPostBack)
        {
            SetCultureAndLanguage();
        }

    }
}
