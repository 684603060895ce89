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

        string p1 = "";
        try
        {
            Type = Request.QueryString["type"].ToString();
            p1 = Request.QueryString["value"].ToString();
        }
        catch (Exception)
        {
            Response.Write("1");
            Response.End();
        }

        Users users0 = new Users();

        if (Type.Equals("email"))
        {
            if (checkemail(p1))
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
        if (Type.Equals("friendname"))
        {
            if (users0.friendNameExist(p1))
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
            if (Session["CheckCode"] != null && Session["CheckCode"].ToString().ToLower().Equals(p1.ToLower()))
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
                Request.QueryString["realname"].ToString();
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

            Session.Remove("CheckCode");

            if (users0.adusers(email, friendname, password, birthday, sex))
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
    public bool checkemail(String email)
    {
        Users users0 = new Users();

        if (users0.isEmailLogic(email))
        {
            if (users0.mailExist(email))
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
