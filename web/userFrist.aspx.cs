/*
 * Fills the user's profile form on first load. A login check through Users.isLogin comes first,
 * and a visitor who fails it gets an alert and a redirect to userlogin.aspx. Otherwise the user id
 * held in session drives a one-parameter lookup named getUserInfoById. The first row of that
 * result fills the sex selector, account email, nickname, face image, signature and
 * signature-visibility box. Postbacks skip all of this, leaving the controls as the user edited
 * them.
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
using Galratix.Common.Configuration;
using Galratix.Common.getSpReturn;
using Galratix.Common.Js;

public partial class UserCenter_userFrist : System.Web.UI.Page
{
    protected Label userAccout;
    protected Image userFace;
    protected HyperLink HyperLink1;
    protected TextBox userFriendName;
    protected TextBox userSign;
    protected CheckBox signIsVisiable;
    protected Image userTypeImg;
    protected Label userTypeName;
    protected LinkButton LinkButton1;
    protected ImageButton userDegree;
    protected LinkButton LinkButton2;
    protected UserControl_SelectSex SelectSex1;
    protected UserControl_shengxiao shengxiao1;
    protected UserControl_bloodType bloodType1;
    protected HyperLink HyperLink2;
    protected UserControl_xingzuo xingzuo1;
    protected TextBox indexPage;
    protected TextBox mobilePhone;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //用户名验证
            Users user = new Users();
            if (!user.isLogin())
            {
                Jscript.AlertAndRedirect("您没有登录！", "userlogin.aspx");
                // Returning here keeps the lookup below from running for a visitor who failed the
                // login check.
                return;
            }

            SP_int_OneParmater get = new SP_int_OneParmater();
            // The code expects at least one row in the first table; an empty result makes every
            // Rows[0] read below throw.
            DataSet ds = get.getDataSetByOnePara("getUserInfoById", "userid", Session["userid"].ToString());
            
            SelectSex1.setSelected(ds.Tables[0].Rows[0]["Member_sex"].ToString());
            userAccout.Text = ds.Tables[0].Rows[0]["Member_Email"].ToString();
            userFriendName.Text = ds.Tables[0].Rows[0]["Member_friendName"].ToString();
            if (!ds.Tables[0].Rows[0]["Member_face"].ToString().Equals(""))
            {
                userFace.ImageUrl = ds.Tables[0].Rows[0]["Member_face"].ToString();
            }
            else
            {
                // An empty stored face path falls back to this default image, so the Image control
                // never gets an empty URL.
                userFace.ImageUrl = "images/userStatus/defaultFace.png";
            }
            userSign.Text = ds.Tables[0].Rows[0]["Member_sign"].ToString();
            // Only the exact text "1" checks the box; any other stored value leaves it cleared.
            if (ds.Tables[0].Rows[0]["Member_signIsVisiable"].ToString().Equals("1"))
            {
                signIsVisiable.Checked = true;
            }
            else
            {
                signIsVisiable.Checked = false;
            }
        }
    }
}
