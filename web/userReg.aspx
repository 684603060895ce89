<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserReg" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<h2>会员注册</h2>
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<p>邮箱：<asp:TextBox ID="email" runat="server" AutoPostBack="true" OnTextChanged="checkEmail" /> <asp:Label ID="emailmsg" runat="server" /></p>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<p>昵称：<asp:TextBox ID="friendname" runat="server" AutoPostBack="true" OnTextChanged="checkFriendName" /> <asp:Label ID="friendnamemsg" runat="server" /></p>
</ContentTemplate></asp:UpdatePanel>
<p>密码：<asp:TextBox ID="pass1" runat="server" TextMode="Password" /></p>
<p>确认密码：<asp:TextBox ID="pass2" runat="server" TextMode="Password" /> <asp:Label ID="passmsg" runat="server" /></p>
<p>性别：<asp:RadioButtonList ID="sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
    <asp:ListItem Value="0">保密</asp:ListItem>
    <asp:ListItem Value="1">男</asp:ListItem>
    <asp:ListItem Value="2">女</asp:ListItem>
</asp:RadioButtonList> <asp:Label ID="sexinfo" runat="server" /></p>
<asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
<p>生日：<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />年
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged" />月
<asp:DropDownList ID="DropDownList3" runat="server" />日 <asp:Label ID="birthinfo" runat="server" /></p>
</ContentTemplate></asp:UpdatePanel>
<p><asp:Label ID="Label7" runat="server" Text="验证码：" /><asp:TextBox ID="validcode" runat="server" />
<img src="generateValidCode.aspx" alt="验证码" /> <asp:Label ID="validinfo" runat="server" /></p>
<asp:TextBox ID="TextBox1" runat="server" Visible="false" />
<p><asp:Button ID="Button1" runat="server" Text="注册" OnClick="Button1_Click" /> <a href="index.htm">返回</a></p>
</form>
</body>
</html>
