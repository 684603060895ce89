/*
 * ASP.NET page whose only work is calling CreateImage.DrawImage each time the page loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Galratix.Logic.Image;

public partial class generateValidCode : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, since no IsPostBack check guards the call.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //生成验证码
        CreateImage.DrawImage();
    }
}
