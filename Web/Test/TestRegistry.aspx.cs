/*
 * Reports whether one registry key exists under the local machine hive by printing "passed" or
 * "failed". The page builds its control tree by hand from literal markup, a head with an empty
 * title, and one form. The form's contents come from a render delegate, so the registry check runs
 * each time the form renders.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Microsoft.Win32;

public class Test_TestRegistry : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        BuildControlTree();
    }

    private void BuildControlTree()
    {
        IParserAccessor page = this;
        page.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
        page.AddParsedSubObject(new LiteralControl("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

        HtmlHead head = new HtmlHead("head");
        IParserAccessor headParser = head;
        headParser.AddParsedSubObject(new HtmlTitle());
        page.AddParsedSubObject(head);

        page.AddParsedSubObject(new LiteralControl("\r\n<body>\r\n    "));

        form1 = new HtmlForm();
        form1.ID = "form1";
        // The delegate takes over rendering of the form's children, so the div and the result text
        // come only from RenderForm1.
        form1.SetRenderMethodDelegate(RenderForm1);
        page.AddParsedSubObject(form1);

        page.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }

    private void RenderForm1(HtmlTextWriter writer, Control container)
    {
        writer.Write("\r\n    <div>\r\n    ");
        // OpenSubKey returns null when the key is absent, which selects "failed"; any existing
        // key, even an empty one, gives "passed".
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\MiraTec\WebWatchBot\6.0\General");
        if (key == null)
            Response.Write("failed");
        else
            Response.Write("passed");
        writer.Write("\r\n    </div>\r\n    ");
    }
}
