<%@ Page Language="C#" AutoEventWireup="true" Inherits="pass_activate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>重置密码</title></head>
<body>
<form id="form1" runat="server">
<h2>重置密码</h2>
<p>认证码：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p>新密码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password" /></p>
<p>确认新密码：<asp:TextBox ID="TextBox3" runat="server" TextMode="Password" /></p>
<p><asp:Label ID="Label1" runat="server" ForeColor="Red" /></p>
<p><asp:Button ID="Button1" runat="server" Text="重置密码" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
