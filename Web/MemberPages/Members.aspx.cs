/*
 * Web Forms page class for the members page whose Page_Load handler does nothing.
 */
using System;

public partial class MemberPages_Members : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
