/*
 * Handles a password-reset request. The entered address is checked for format, then for a matching
 * account, and only then does the Users logic send the reset mail. Each failing step is reported
 * in Label1, and Button2 leaves for index.htm.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galratix.Logic.User;

public partial class forgotPass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Users user = new Users();
        // The three checks run in this order and stop at the first failure, so a badly formed
        // address never reaches the account lookup.
        if (user.isEmailLogic(TextBox1.Text.ToString()))
        {
            if (user.mailExist(TextBox1.Text.ToString()))
            {
                if (user.getBackPassword(TextBox1.Text.ToString()))
                {
                    Label1.Text = "密码重置邮件已经成功发送！";
                }
                else
                {
                    Label1.Text = "密码重置失败！请联系管理员";
                }
            }
            else
            {
                Label1.Text = "此邮箱不存在，请检出你的输入！";
            }
        }
        else
        {
            Label1.Text = "输入的邮箱格式不正确！";
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("index.htm");
    }
}
