/*
 * Completes a password reset. On first load the reset code from the query string is copied into
 * TextBox1. On submit, the code and a twice-entered new password go to Users.rescoverPassword.
 * Input checks run first and stop at the first problem, writing it to Label1. Success shows an
 * alert and sends the user to userlogin.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class pass_activate : System.Web.UI.Page
{
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected TextBox TextBox3;
    protected Label Label1;
    protected Button Button1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string activateString = "";
            try
            {
                // A missing code parameter makes the indexer return null, so ToString throws and
                // the catch below turns it into an empty string.
                activateString = Request.QueryString["code"].ToString();
            }
            catch (Exception ex)
            {
                activateString = "";
            }

            if (!activateString.Equals(""))
            {
                TextBox1.Text = activateString;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (TextBox1.Text.Equals(""))
        {
            Label1.Text = "请输入认证码";
            return;
        }
        if (TextBox2.Text.ToString().Equals("") || TextBox3.Text.ToString().Equals(""))
        {
            Label1.Text = "请输入您的新密码";
            return;
        }
        if (!TextBox2.Text.ToString().Equals(TextBox3.Text.ToString()))
        {
            // Both entries are HTML-encoded before going into the label, so any markup typed in
            // shows as plain text.
            Label1.Text = "两次密码输入不一致" + HttpUtility.HtmlEncode(TextBox2.Text.ToString()) + "+" + HttpUtility.HtmlEncode(TextBox3.Text.ToString());
            return;
        }

        Galratix.Logic.User.Users users = new Galratix.Logic.User.Users();
        if (users.rescoverPassword(TextBox1.Text.ToString(), TextBox2.Text.ToString()))
        {
            Galratix.Common.Js.Jscript.AlertAndRedirect("您的密码已经重置成功,请使用新密码登录！", "userlogin.aspx");
        }
        else
        {
            Label1.Text = "您的验证码不正确或已过期";
        }
    }
}
