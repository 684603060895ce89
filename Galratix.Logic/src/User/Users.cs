/*
 * Checks and records members through named stored procedures on the shared SqlDataBase, and keeps
 * login state in the ASP.NET session. Existence checks read the first cell of the first row as a
 * count. Password recovery takes two requests: getBackPassword saves a fresh code for the email
 * and mails a link carrying it, and rescoverPassword later sends that code with the new password.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web;
using Galratix.DBUtility;

namespace Galratix.Logic.User
{
    /// <summary>
    /// 会员：注册、登录、找回密码
    /// </summary>
    public class Users
    {
        SqlDataBase access = DataBase.Access;

        private static SqlParameter MakeInParam(string paramName, SqlDbType dbType, int size, object value)
        {
            SqlParameter param = new SqlParameter(paramName, dbType, size);
            param.Value = value;
            return param;
        }

        /// <summary>
        /// 邮箱格式是否正确
        /// </summary>
        public bool isEmailLogic(string email)
        {
            // Word characters, dots, plus or minus signs, an @, then a domain with at least one
            // dot: li.ming@example fails for lack of a dot, and a space fails anywhere; null
            // throws ArgumentNullException.
            return Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// 邮箱是否已被注册
        /// </summary>
        public bool mailExist(string email)
        {
            DataTable dt = access.RunDTProc("mailExist", new SqlParameter[] { MakeInParam("@email", SqlDbType.VarChar, 100, email) });
            // The procedure must return a row; an empty table throws IndexOutOfRangeException
            // instead of giving false.
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        /// <summary>
        /// 昵称长度在3－16个字符之间
        /// </summary>
        public bool friendNameLogic(string friendName)
        {
            // Counts UTF-16 chars, so 小明同学 is 4 and passes; null throws.
            return friendName.Length >= 3 && friendName.Length <= 16;
        }

        /// <summary>
        /// 昵称是否已被使用
        /// </summary>
        public bool friendNameExist(string friendName)
        {
            DataTable dt = access.RunDTProc("friendNameExist", new SqlParameter[] { MakeInParam("@friendname", SqlDbType.VarChar, 50, friendName) });
            return Convert.ToInt32(dt.Rows[0][0]) > 0;
        }

        /// <summary>
        /// 添加会员
        /// </summary>
        public bool adusers(string email, string friendName, string password, DateTime birthday, byte sex)
        {
            SqlParameter[] prams =
            {
                MakeInParam("@email", SqlDbType.VarChar, 100, email),
                MakeInParam("@friendname", SqlDbType.VarChar, 50, friendName),
                MakeInParam("@password", SqlDbType.VarChar, 50, password),
                MakeInParam("@birthday", SqlDbType.DateTime, 8, birthday),
                MakeInParam("@sex", SqlDbType.TinyInt, 1, sex),
            };
            return access.RunProc("addUser", prams) > 0;
        }

        /// <summary>
        /// 会员登录，成功后会员编号保存在Session["userid"]
        /// </summary>
        public bool userLogin(string email, string password)
        {
            SqlParameter[] prams =
            {
                MakeInParam("@email", SqlDbType.VarChar, 100, email),
                MakeInParam("@password", SqlDbType.VarChar, 50, password),
            };
            DataTable dt = access.RunDTProc("userLogin", prams);
            // No row means no match; the session is left untouched then, so an earlier login stays
            // in place.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // Needs a request with session state; the Member_Id value is stored exactly as
            // returned.
            HttpContext.Current.Session["userid"] = dt.Rows[0]["Member_Id"];
            return true;
        }

        /// <summary>
        /// 是否已经登录
        /// </summary>
        public bool isLogin()
        {
            return HttpContext.Current.Session["userid"] != null;
        }

        /// <summary>
        /// 找回密码：生成认证码保存到会员记录，并把重置密码的链接发到会员邮箱
        /// </summary>
        public bool getBackPassword(string email)
        {
            // 32 hexadecimal digits without hyphens, which fits the 50-character parameter.
            string code = Guid.NewGuid().ToString("N");
            SqlParameter[] prams =
            {
                MakeInParam("@email", SqlDbType.VarChar, 100, email),
                MakeInParam("@code", SqlDbType.VarChar, 50, code),
            };
            if (access.RunProc("setBackPasswordCode", prams) <= 0)
            {
                return false;
            }
            try
            {
                // Resolved against the current request URL, so pass_activate.aspx must sit in the
                // same directory as the calling page.
                string link = new Uri(HttpContext.Current.Request.Url, "pass_activate.aspx?code=" + code).ToString();
                // The sender comes from mailSettings, which the parameterless SmtpClient also
                // reads; a missing section leaves smtp null, and that exception is caught below.
                SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                MailMessage mail = new MailMessage(smtp.From, email);
                mail.Subject = "密码重置";
                mail.Body = "您好！请打开下面的链接重置您的密码：\n" + link + "\n认证码：" + code + "\n此链接24小时内有效。";
                new SmtpClient().Send(mail);
                return true;
            }
            catch (Exception)
            {
                // Any failure while building or sending the mail returns false, but the code saved
                // above stays in the database.
                return false;
            }
        }

        /// <summary>
        /// 用认证码重置密码，认证码不存在或已过期(24小时)时返回false
        /// </summary>
        public bool rescoverPassword(string code, string password)
        {
            SqlParameter[] prams =
            {
                MakeInParam("@code", SqlDbType.VarChar, 50, code),
                MakeInParam("@password", SqlDbType.VarChar, 50, password),
            };
            // Code lookup and expiry are left to the procedure; only a positive row count counts
            // as success here.
            return access.RunProc("rescoverPassword", prams) > 0;
        }
    }
}
