/*
 * Writes option tags straight to the response during load: years from 2005 down to 1901 (105
 * entries), then months 1 to 12, then days 1 to 31.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class machinePage : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

        for (int i = 2005; i > 1900; i--) Response.Write("<option value=\"" + i + "\">" + i + "</option>");
            for (int i = 1; i <13; i++) Response.Write("<option value=\"" + i + "\">" + i + "</option>");
            for (int i = 1; i < 32; i++) Response.Write("<option value=\"" + i + "\">" + i + "</option>");
    }
}
