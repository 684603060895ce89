<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter_userFrist" %>
<%@ Register Src="UserControl/selectsex.ascx" TagName="SelectSex" TagPrefix="uc1" %>
<%@ Register Src="UserControl/SelectShengxiao.ascx" TagName="Shengxiao" TagPrefix="uc1" %>
<%@ Register Src="UserControl/SelectBloodType.ascx" TagName="BloodType" TagPrefix="uc1" %>
<%@ Register Src="UserControl/SelxectXingzuo.ascx" TagName="Xingzuo" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的资料</title></head>
<body>
<form id="form1" runat="server">
<h2>我的资料</h2>
<p>帐号：<asp:Label ID="userAccout" runat="server" /></p>
<p><asp:Image ID="userFace" runat="server" AlternateText="头像" /> <asp:HyperLink ID="HyperLink1" runat="server" Text="修改头像" /></p>
<p>昵称：<asp:TextBox ID="userFriendName" runat="server" /></p>
<p>签名：<asp:TextBox ID="userSign" runat="server" /> <asp:CheckBox ID="signIsVisiable" runat="server" Text="显示签名" /></p>
<p>会员类型：<asp:Image ID="userTypeImg" runat="server" Visible="false" /> <asp:Label ID="userTypeName" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="升级" /></p>
<p>等级：<asp:ImageButton ID="userDegree" runat="server" Visible="false" /> <asp:LinkButton ID="LinkButton2" runat="server" Text="查看" /></p>
<p>性别：<uc1:SelectSex ID="SelectSex1" runat="server" /></p>
<p>生肖：<uc1:Shengxiao ID="shengxiao1" runat="server" /></p>
<p>血型：<uc1:BloodType ID="bloodType1" runat="server" /></p>
<p>星座：<uc1:Xingzuo ID="xingzuo1" runat="server" /> <asp:HyperLink ID="HyperLink2" runat="server" Text="星座说明" /></p>
<p>个人主页：<asp:TextBox ID="indexPage" runat="server" /></p>
<p>手机：<asp:TextBox ID="mobilePhone" runat="server" /></p>
</form>
</body>
</html>
