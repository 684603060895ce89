/*
 * Handles a registration form that checks the entered email, nickname, password, sex, birth date
 * and a session-stored verification code, then creates the member through Users.adusers and
 * redirects to the login page. Page_Load fills the birth year and month lists; the year and month
 * change handlers rebuild the day list from monthDayNum.monthDays. checkEmail and checkFriendName
 * give per-field feedback, and Button1_Click repeats those checks together with the remaining ones
 * before anything is saved. Every check writes its own message label, so one submit reports all
 * problems at once.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Galratix.Logic;
using Galratix.Logic.DayTime;
using Galratix.Logic.User;



public partial class UserReg : System.Web.UI.Page
{
    /// <summary>
    /// Fills the year and month lists only on the first request; the day list is left empty here
    /// and filled only by the year or month change handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
       if(!IsPostBack)
       {
           
        //-------------------出生日期-年份
           DropDownList1.Items.Clear();
           // Lists years newest first, starting three years before the current one; the loop stops
           // before 1900, so 1901 is the last entry.
           for (int a = System.DateTime.Now.Year-3; a > 1900; a--)
           {
               System.Web.UI.WebControls.ListItem item = new ListItem();
               item.Text = a.ToString();
               item.Value = a.ToString();
               DropDownList1.Items.Add(item);
           }
        //--------------出生月份
           DropDownList2.Items.Clear();
           // Adds months 1 through 12.
           for (int a = 1; a < 13; a++)
           {
               System.Web.UI.WebControls.ListItem item = new ListItem();
               item.Text = a.ToString();
               item.Value = item.ToString();
               DropDownList2.Items.Add(item);
           }
       }



    }

    /// <summary>
    /// Checks the email format first and queries for an existing account only when the format
    /// passes, then moves focus to the nickname box when the address is free.
    /// </summary>
    protected void checkEmail(object sender, EventArgs e)
    {
        // Every branch below replaces this text within the same request, so it stays only if a
        // check throws.
        emailmsg.Text = "正在检测可用性,请稍候...";
        Users user = new Users();
        if ((user.isEmailLogic(email.Text.ToString()) == true))
        {
            if (user.mailExist(email.Text.ToString()) == true)
            {
                emailmsg.Text = "Email已经占用！";
                emailmsg.ForeColor = System.Drawing.Color.Red;
                email.Focus();

            }
            else
            {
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
    /// Follows the same two-stage pattern as checkEmail for the nickname; the length rule given in
    /// the failure message is enforced inside friendNameLogic.
    /// </summary>
    protected void checkFriendName(object sender, EventArgs e)
    {
        friendnamemsg.Text = "正在检测可用性,请稍候...";
        Users user = new Users();
        if (user.friendNameLogic(friendname.Text.ToString()) == true)
        {
            if (user.friendNameExist(friendname.Text.ToString()) == true)
            {
                friendnamemsg.Text = "昵称已经占用！";
                friendnamemsg.ForeColor = System.Drawing.Color.Red;
                friendname.Focus();

            }
            else
            {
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
    /// Rebuilds the day list for the selected year and month, so any day chosen before is dropped
    /// and the user must pick again.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList3.Items.Clear();
        monthDayNum day = new monthDayNum();
        int daynum = day.monthDays(System.Convert.ToInt32(DropDownList1.SelectedItem.Value.ToString()), System.Convert.ToInt32(DropDownList2.SelectedItem.Value.ToString()));
        for (int a = 1; a <= daynum; a++)
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Text = a.ToString();
            item.Value = a.ToString();
            DropDownList3.Items.Add(item);
        }
    }
    /// <summary>
    /// Same rebuild as the year handler, so changing either list refreshes the day count.
    /// </summary>
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList3.Items.Clear();
        monthDayNum day = new monthDayNum();
        int daynum = day.monthDays(System.Convert.ToInt32(DropDownList1.SelectedItem.Value.ToString()), System.Convert.ToInt32(DropDownList2.SelectedItem.Value.ToString()));
        for (int a = 1; a <= daynum; a++)
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Text = a.ToString();
            item.Value = a.ToString();
            DropDownList3.Items.Add(item);
        }
    }
    /// <summary>
    /// Re-runs every field check on submit, because the per-field handlers may not have run or
    /// their input may have changed since; saving happens only if all checks pass.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // Starts true and is only ever set to false, so one failing check blocks registration
            // while the remaining checks still update their labels.
            bool isAuthentic = true;
            Users reg = new Users();
            if (reg.isEmailLogic(email.Text.ToString()) == true)
            {
                if (reg.mailExist(email.Text.ToString()) == true)
                {
                    emailmsg.Text = "Email已经占用！";
                    emailmsg.ForeColor = System.Drawing.Color.Red;
                    isAuthentic = false;
                }
                else
                {
                    emailmsg.Text = "Email可用";
                    emailmsg.ForeColor = System.Drawing.Color.SkyBlue;
                    friendname.Focus();
                }
            }
            else
            {
                emailmsg.Text = "Email 地址输入有误哦！";
                emailmsg.ForeColor = System.Drawing.Color.Red;
                isAuthentic = false;
            }
            if (reg.friendNameLogic(friendname.Text.ToString()) == true)
            {
                if (reg.friendNameExist(friendname.Text.ToString()) == true)
                {
                    friendnamemsg.Text = "昵称已经占用！";
                    friendnamemsg.ForeColor = System.Drawing.Color.Red;
                    isAuthentic = false;
                }
                else
                {
                    friendnamemsg.Text = "昵称可用";
                    friendnamemsg.ForeColor = System.Drawing.Color.SkyBlue;
                }
            }
            else
            {
                friendnamemsg.Text = "昵称必须在3－16个字符之间！";
                friendnamemsg.ForeColor = System.Drawing.Color.Red;
                isAuthentic = false;
            }
            if (pass1.Text.Length >= 6)
            {
                if (pass1.Text.Length > 30)
                {
                    passmsg.Text = "密码太长，超过30个字符！";
                    passmsg.ForeColor = System.Drawing.Color.Red;
                    isAuthentic = false;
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
                isAuthentic = false;
            }
            // This block overwrites passmsg from the length check above, so the label ends up
            // showing the confirmation result; for a 5-character password it reads the "enter
            // password first" message, not "too short".
            if ((pass1.Text.Length >= 6) && (pass1.Text.Length <= 30))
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
                    isAuthentic = false;
                }
            }
            else
            {
                passmsg.Text = "请先输入密码，再输入确认密码！";
                passmsg.ForeColor = System.Drawing.Color.Red;
                isAuthentic = false;
            }
            // An empty selected value means no radio option was chosen.
            if ((sex.SelectedValue.ToString().Equals("")))
            {
                sexinfo.Text = "您没有选择您的性别！";
                sexinfo.ForeColor = System.Drawing.Color.Red;
                isAuthentic = false;
            }
            else
            {
                sexinfo.Text = "性别已选择！";
            }
            // The day list stays empty until a year or month change fills it, so this fails when
            // no birth date has been picked.
            if ((DropDownList3.Items.Count <= 1))
            {
                isAuthentic = false;
                birthinfo.Text = "请选择您的生日！";
                birthinfo.ForeColor = System.Drawing.Color.Red;
            }
            //验证码验证
            string checkCode = System.Web.HttpContext.Current.Session["CheckCode"].ToString().ToUpper();
            if ((!validcode.Text.ToUpper().Equals(checkCode)))
            {
                validinfo.Text = "验证码不正确";
                validinfo.ForeColor = System.Drawing.Color.Red;
                isAuthentic = false;
            }
            if (isAuthentic == true)
            {
                // Removes the code once all checks pass, so a later submit needs a new code in the
                // session.
                Session.Remove("CheckCode");
                try
                {
                    //---------------------元素定义
                    string  mail = email.Text.ToString();
                    string pass = pass1.Text.ToString();
                    // Builds a year-month-day string such as "1990-2-5", which Convert.ToDateTime
                    // parses under the current culture.
                    String birthday = DropDownList1.SelectedItem.Value.ToString() + "-" +
                        DropDownList2.SelectedItem.Value.ToString() + "-" +
                        DropDownList3.SelectedItem.Value.ToString();
                    string name = friendname.Text.ToString();
                    //---------------------函数调用
                     bool  regResult=reg.adusers(mail,name,pass, System.Convert.ToDateTime(birthday),System.Convert.ToByte(sex.SelectedItem.Value.ToString()));
                     if (regResult == true)
                     {
                         // The nickname is added, URL-encoded, to the login page's query string so
                         // the login page can receive the name of the new member.
                         Response.Redirect("userLogin.aspx?type=new&username=" + Server.UrlEncode(friendname.Text.ToString()));
                     }
                     else
                     {
                         validinfo.Text = "服务器错误，请稍候再试！";
                     }
                }
                catch (Exception)
                {
                    // Parse or save failures here show the generic server-error text instead of
                    // reaching the outer handler.
                    validinfo.Text = "服务器错误，请稍候再试！";
                }

            }

        }
        catch (Exception err)
        {
            // Writes the raw exception message straight into the page output.
            Response.Write("出现错误：" + err.Message.ToString());

        }
    }
}
