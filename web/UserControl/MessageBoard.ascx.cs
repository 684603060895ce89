/*
 * Holds a public teamid field that each load of the control sets to 1; the control has no other
 * logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class MessageBoard : System.Web.UI.UserControl
{
    public int teamid;
    protected void Page_Load(object sender, EventArgs e)
    {
        teamid = 1;
    }
}
