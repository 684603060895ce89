<%@ Page Language="C#" AutoEventWireup="true" Inherits="userLogin" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
<h2>会员登录</h2>
<p>邮箱：<asp:TextBox ID="TextBox1" runat="server" /> <asp:Label ID="umsg" runat="server" ForeColor="Red" /></p>
<p>密码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password" /> <asp:Label ID="pmsg" runat="server" ForeColor="Red" /></p>
<p><asp:Label ID="rmsg" runat="server" ForeColor="Red" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
<a href="userReg.aspx">注册</a> <a href="forgotPass.aspx">忘记密码</a></p>
</form>
</body>
</html>
