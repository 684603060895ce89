/*
 * Runs the sign-up form. First load fills the year and month lists, and the day list stays empty
 * until a year or month change fills it with that month's day count. Two handlers can check email
 * and nickname separately, reporting through coloured labels. Button1_Click repeats those checks
 * and adds password, sex, birthday and captcha checks. Only when every check passes does it create
 * the account through Users.adusers and redirect to the login page with the new nickname.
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
using Galratix.Logic.DayTime;

public partial class UserReg : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected TextBox email;
    protected Label emailmsg;
    protected UpdatePanel UpdatePanel2;
    protected TextBox friendname;
    protected Label friendnamemsg;
    protected UpdatePanel UpdatePanel1;
    protected TextBox pass1;
    protected TextBox pass2;
    protected Label passmsg;
    protected RadioButtonList sex;
    protected Label sexinfo;
    protected DropDownList DropDownList1;
    protected DropDownList DropDownList2;
    protected DropDownList DropDownList3;
    protected Label birthinfo;
    protected UpdatePanel UpdatePanel5;
    protected Label Label7;
    protected TextBox validcode;
    protected Label validinfo;
    protected Button Button1;
    protected TextBox TextBox1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Refilling on a postback would clear the lists and lose the year and month the user
        // picked.
        if (!IsPostBack)
        {
            DropDownList1.Items.Clear();
            // With a current year Y, the list holds Y−3 down to 1901, so Y−3 is the first entry
            // and is selected by default.
            for (int i = DateTime.Now.Year - 3; i > 1900; i--)
            {
                ListItem li = new ListItem();
                li.Text = i.ToString();
                li.Value = i.ToString();
                DropDownList1.Items.Add(li);
            }
            DropDownList2.Items.Clear();
            // Months 1 to 12; no day list is built here, so DropDownList3 starts empty.
            for (int i = 1; i < 13; i++)
            {
                ListItem li = new ListItem();
                li.Text = i.ToString();
                li.Value = li.ToString();
                DropDownList2.Items.Add(li);
            }
        }
    }
    /// <summary>
    /// Checks the format first with isEmailLogic, then looks the address up with mailExist. A taken
    /// address keeps focus on the email box, and a free one moves focus to the nickname box.
    /// </summary>
    protected void checkEmail(object sender, EventArgs e)
    {
        emailmsg.Text = "正在检测可用性,请稍候...";
        Users user = new Users();
        if (user.isEmailLogic(email.Text.ToString()))
        {
            //如果邮箱存在
            if (user.mailExist(email.Text.ToString()))
            {
                emailmsg.Text = "Email已经占用！";
                emailmsg.ForeColor = System.Drawing.Color.Red;
                email.Focus();
            }
            else
            {
                //不存在
                emailmsg.Text = "Email可用";
                emailmsg.ForeColor = System.Drawing.Color.SkyBlue;
                friendname.Focus();
            }
        }
        else
        {
            emailmsg.Text = "Email 地址输入有误哦！";
            emailmsg.ForeColor = System.Drawing.Color.Red;
        }
    }
    /// <summary>
    /// Same pattern for the nickname: friendNameLogic checks its form and friendNameExist its
    /// uniqueness. A free nickname moves focus to the first password box, while a bad or taken one
    /// keeps focus on the nickname.
    /// </summary>
    protected void checkFriendName(object sender, EventArgs e)
    {
        friendnamemsg.Text = "正在检测可用性,请稍候...";
        Users user = new Users();
        if (user.friendNameLogic(friendname.Text.ToString()))
        {
            //如果昵称存在
            if (user.friendNameExist(friendname.Text.ToString()))
            {
                friendnamemsg.Text = "昵称已经占用！";
                friendnamemsg.ForeColor = System.Drawing.Color.Red;
                friendname.Focus();
            }
            else
            {
                //不存在
                friendnamemsg.Text = "昵称可用";
                friendnamemsg.ForeColor = System.Drawing.Color.SkyBlue;
                pass1.Focus();
            }
        }
        else
        {
            friendnamemsg.Text = "昵称必须在3－16个字符之间！";
            friendnamemsg.ForeColor = System.Drawing.Color.Red;
            friendname.Focus();
        }
    }
    /// <summary>
    /// Clearing first stops a second run of days being appended. monthDays takes year then month;
    /// if it returned 29, the list would read 1 to 29.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList3.Items.Clear();
        //"更改“天”的列表中的项,用当月的天数
        monthDayNum monthDaynum1 = new monthDayNum();
        int dayNum1 = monthDaynum1.monthDays(Convert.ToInt32(DropDownList1.SelectedItem.Value.ToString()), Convert.ToInt32(DropDownList2.SelectedItem.Value.ToString()));
        for (int i = 1; i <= dayNum1; i++)
        {
            ListItem li = new ListItem();
            li.Text = i.ToString();
            li.Value = i.ToString();
            DropDownList3.Items.Add(li);
        }

    }
    /// <summary>
    /// Same rebuild as the year handler: both read the current selection of both lists, so either
    /// change produces the same day list.
    /// </summary>
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList3.Items.Clear();
        //"更改“天”的列表中的项,用当月的天数

        monthDayNum monthDaynum1 = new monthDayNum();
        int dayNum1 = monthDaynum1.monthDays(Convert.ToInt32(DropDownList1.SelectedItem.Value.ToString()), Convert.ToInt32(DropDownList2.SelectedItem.Value.ToString()));
        for (int i = 1; i <= dayNum1; i++)
        {
            ListItem li = new ListItem();
            li.Text = i.ToString();
            li.Value = i.ToString();
            DropDownList3.Items.Add(li);
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Every check runs even after one fails, so all labels update in one click, and chechOk
        // only records whether any failed. The outer catch writes any unexpected exception's
        // message straight into the response.
        try
        {
            bool chechOk = true;
            Users user = new Users();
            //check E－mail
            if (user.isEmailLogic(email.Text.ToString()))
            {
                //如果邮箱存在
                if (user.mailExist(email.Text.ToString()))
                {
                    emailmsg.Text = "Email已经占用！";
                    emailmsg.ForeColor = System.Drawing.Color.Red;
                    chechOk = false;
                }
                else
                {
                    //不存在
                    emailmsg.Text = "Email可用";
                    emailmsg.ForeColor = System.Drawing.Color.SkyBlue;
                    friendname.Focus();
                }
            }
            else
            {
                emailmsg.Text = "Email 地址输入有误哦！";
                emailmsg.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            if (user.friendNameLogic(friendname.Text.ToString()))
            {
                //如果昵称存在
                if (user.friendNameExist(friendname.Text.ToString()))
                {
                    friendnamemsg.Text = "昵称已经占用！";
                    friendnamemsg.ForeColor = System.Drawing.Color.Red;
                    chechOk = false;
                }
                else
                {
                    //不存在
                    friendnamemsg.Text = "昵称可用";
                    friendnamemsg.ForeColor = System.Drawing.Color.SkyBlue;
                }
            }
            else
            {
                friendnamemsg.Text = "昵称必须在3－16个字符之间！";
                friendnamemsg.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            // The password length rule is 6 to 30 characters inclusive.
            if (pass1.Text.Length >= 6)
            {
                if (pass1.Text.Length > 30)
                {
                    passmsg.Text = "密码太长，超过30个字符！";
                    passmsg.ForeColor = System.Drawing.Color.Red;
                    chechOk = false;
                }
                else
                {
                    passmsg.Text = "密码可用！";
                    passmsg.ForeColor = System.Drawing.Color.SkyBlue;
                }
            }
            else
            {
                passmsg.Text = "密码长度太短！";
                passmsg.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            // This block always overwrites passmsg from the one above. A 3-character password ends
            // with the "enter password first" message. A 10-character password whose copy differs
            // ends with the mismatch message.
            if (pass1.Text.Length >= 6 && pass1.Text.Length <= 30)
            {
                if (pass2.Text.ToString().Equals(pass1.Text.ToString()))
                {
                    passmsg.Text = "确认密码有效！";
                    passmsg.ForeColor = System.Drawing.Color.SkyBlue;
                }
                else
                {
                    passmsg.Text = "两次密码输入不正确！";
                    passmsg.ForeColor = System.Drawing.Color.Red;
                    chechOk = false;
                }
            }
            else
            {
                passmsg.Text = "请先输入密码，再输入确认密码！";
                passmsg.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            if (sex.SelectedValue.ToString().Equals(""))
            {
                sexinfo.Text = "您没有选择您的性别！";
                sexinfo.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            else
            {
                sexinfo.Text = "性别已选择！";
            }
            // The day list has items only after a year or month change, so zero or one item counts
            // as no birthday chosen. Once filled, day 1 is selected by default.
            if (DropDownList3.Items.Count <= 1)
            {
                chechOk = false;
                birthinfo.Text = "请选择您的生日！";
                birthinfo.ForeColor = System.Drawing.Color.Red;
            }
            // Both sides are upper-cased, so the comparison ignores case. With no CheckCode entry
            // in session, ToString throws and the outer catch reports it instead of validinfo.
            string checkCode = System.Web.HttpContext.Current.Session["CheckCode"].ToString().ToUpper();
            if (!validcode.Text.ToUpper().Equals(checkCode))
            {
                validinfo.Text = "验证码不正确";
                validinfo.ForeColor = System.Drawing.Color.Red;
                chechOk = false;
            }
            if (chechOk)
            {
                // Removing the code before creating the account means a resubmitted form cannot
                // reuse it; a later attempt needs a fresh code in session.
                Session.Remove("CheckCode");
                try
                {
                    // The birthday parts are joined with hyphens and no zero padding, then parsed
                    // by Convert.ToDateTime. The sex value must be a number that fits in a byte.
                    if (user.adusers(email.Text.ToString(), friendname.Text.ToString(), pass1.Text.ToString(), Convert.ToDateTime(DropDownList1.SelectedItem.Value.ToString() + "-" + DropDownList2.SelectedItem.Value.ToString() + "-" + DropDownList3.SelectedItem.Value.ToString()), Convert.ToByte(sex.SelectedItem.Value.ToString())))
                    {
                        // URL-encoding keeps characters such as & or spaces inside the username
                        // parameter.
                        Response.Redirect("userLogin.aspx?type=new&username=" + Server.UrlEncode(friendname.Text.ToString()));
                    }
                    else
                    {
                        validinfo.Text = "服务器错误，请稍候再试！";
                    }
                }
                catch (Exception e1)
                {
                    // Failures during account creation are reported in validinfo rather than
                    // reaching the outer catch.
                    validinfo.Text = "服务器错误，请稍候再试！";
                }
            }
        }
        catch (Exception e2)
        {
            Response.Write("出现错误：" + e2.Message.ToString());
        }
    }
}
