/*
 * Signs a user in by email and password. Empty fields are reported in their own labels and stop
 * the attempt. Otherwise Users.userLogin decides: success goes to userfrist.aspx and failure is
 * shown in rmsg. Button2 returns to index.htm.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Galratix.Logic.User;

public partial class userLogin : System.Web.UI.Page
{
    protected TextBox TextBox1;
    protected Label umsg;
    protected TextBox TextBox2;
    protected Label pmsg;
    protected Label rmsg;
    protected Button Button1;
    protected Button Button2;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The email check comes first and returns early, so with both fields empty only the email
        // message appears.
        if (TextBox1.Text.ToString().Equals(""))
        {
            umsg.Text = "请输入邮箱!";
            return;
        }
        if (TextBox2.Text.ToString().Equals(""))
        {
            pmsg.Text = "请输入密码!";
            return;
        }
        Users user = new Users();
        if (user.userLogin(TextBox1.Text.ToString(),TextBox2.Text.ToString()))
        {
            Response.Redirect("userfrist.aspx");
        }
        else
        {
            rmsg.Text = "登录失败,邮箱或密码错误!";
        }

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("index.htm");
    }
}
