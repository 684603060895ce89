/*
 * Answers registration checks with short text codes. The type query value picks a branch: validate
 * an email, look up a nickname, compare a verification code with the session's CheckCode, or
 * register a user. Each branch writes its code and ends the response, so later branches do not
 * run.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;



using System.Drawing.Imaging;

using System.Data.SqlClient;
using Galratix.Logic.User;

public partial class CommonPage_regUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        string Type = "";

        string value = "";
        // A missing type or value makes ToString throw on null, so the request is answered with 1
        // and ended.
        try
        {
            Type = Request.QueryString["type"].ToString();
            value = Request.QueryString["value"].ToString();
        }
        catch (Exception)
        {
            Response.Write("1");
            Response.End();
        }

        Users users = new Users();

        // Reply 0 means the address is well formed and not yet registered; 1 means either check
        // failed.
        if (Type.Equals("email"))
        {
            if (checkemail(value))
            {
                Response.Write("0");
                Response.End();

            }
            else
            {
                Response.Write("1");
                Response.End();
            }


        }
        // Unlike the email branch, 1 here means the name is already taken and 0 means it is free.
        if (Type.Equals("friendname"))
        {
            if (users.friendNameExist(value))
            {
                Response.Write("1");
                Response.End();
            }
            else
            {
                Response.Write("0");
                Response.End();
            }

        }
        if (Type.Equals("validcode"))
        {
            // The comparison ignores case, so a stored Ab3x matches ab3X; a session without a code
            // always gets 1.
            if (Session["CheckCode"] != null && Session["CheckCode"].ToString().ToLower().Equals(value.ToLower()))
            {
                Response.Write("0");
                Response.End();
            }
            else
            {
                Response.Write("1");
                Response.End();
            }
        }



        if (Type.Equals("reg"))
        {

            string email = "";
            string friendname = "";
            string password = "";
            byte sex = 0;
            DateTime birthday = Convert.ToDateTime("1900-01-01");

            string validcode = "";

            try
            {
                email = Request.QueryString["email"].ToString();
                friendname = Request.QueryString["friendname"].ToString();
                // realname is read only so that a missing value throws and the request fails with
                // 0.
                Request.QueryString["realname"].ToString();
                // The password comes from the posted form, while every other field comes from the
                // query string.
                password = Request.Form["password"].ToString();
                sex = Convert.ToByte(Request.QueryString["sex"].ToString());
                birthday = Convert.ToDateTime(Request.QueryString["birthday"].ToString());
                validcode = Request.QueryString["validcode"].ToString();
            }
            catch (Exception)
            {

                Response.Write("0");
                Response.End();
            }

            object checkCode = Session["CheckCode"];
            if (checkCode == null || !checkCode.ToString().ToLower().Equals(validcode.ToLower()))
            {

                Response.Write("-100001");
                Response.End();
            }

            // The code is removed only after it matched, so each code serves one registration
            // attempt and a retry needs a new one.
            Session.Remove("CheckCode");

            if (users.adusers(email, friendname, password, birthday, sex))
            {
                Response.Write("1");
                Response.End();
            }
            else
            {
                Response.Write("0");
                Response.End();
            }

        }


    }
    /// <summary>
    /// Returns true only when the address passes the format check and is not already stored.
    /// </summary>
    public bool checkemail(String email)
    {
        Users users = new Users();

        if (users.isEmailLogic(email))
        {
            if (users.mailExist(email))
            {
                return false;
            }
            else
                return true;
        }
        else
            return false;

    }
}
