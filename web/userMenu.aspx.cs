/*
 * Declares a script manager, update panel and tree view for a menu page; the load handler is
 * empty, so no server code fills or changes the tree here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserCenter_userMenu : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected TreeView TreeView1;
    protected UpdatePanel UpdatePanel1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
