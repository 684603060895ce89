/*
 * Shows the signed-in member's profile on first load, reading one row through a one-parameter
 * stored procedure call and copying its fields into the form controls, or shows the other panel
 * when nobody is signed in.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galratix.Logic.User;
using Galratix.Common;

public partial class UserCenter_userFrist : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Users user = new Users();
            // Panel1 holds the profile form and Panel2 is shown instead when isLogin is false.
            if (!user.isLogin())
            {
                
                Panel1.Visible = false;
                Panel2.Visible = true;
            }
            else
            {
                Panel1.Visible = true;
                Panel2.Visible = false;
                getSpReturn.SP_int_OneParmater usersql = new getSpReturn.SP_int_OneParmater();
                // Keys the lookup on the userid kept in session; all fields below read row 0 of
                // the first table.
                DataSet userInfo = usersql.getDataSetByOnePara("getUserInfoById", "userid", Session["userid"].ToString());

                SelectSex1.setSelected(userInfo.Tables[0].Rows[0]["Member_sex"].ToString());
                YearMonthDaySel1.setDaytime(System.Convert.ToDateTime(userInfo.Tables[0].Rows[0]["Member_birthday"]));
                userAccout.Text = userInfo.Tables[0].Rows[0]["Member_Email"].ToString();
                userFriendName.Text = userInfo.Tables[0].Rows[0]["Member_friendName"].ToString();
                // An empty face path falls back to the default image.
                if (!userInfo.Tables[0].Rows[0]["Member_face"].ToString().Equals(""))
                    userFace.ImageUrl=userInfo.Tables[0].Rows[0]["Member_face"].ToString();
                else
                    userFace.ImageUrl = "../images/userStatus/defaultFace.png";
                userSign.Text = userInfo.Tables[0].Rows[0]["Member_sign"].ToString();
                // The check box is ticked only when the visibility field holds exactly "1".
                if (userInfo.Tables[0].Rows[0]["Member_signIsVisiable"].ToString().Equals("1"))
                    signIsVisiable.Checked = true;
                else
                    signIsVisiable.Checked = false;
            }
        }
    }
}
