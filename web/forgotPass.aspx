<%@ Page Language="C#" AutoEventWireup="true" Inherits="forgotPass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>找回密码</title></head>
<body>
<form id="form1" runat="server">
<h2>找回密码</h2>
<p>注册邮箱：<asp:TextBox ID="TextBox1" runat="server" /></p>
<p><asp:Label ID="Label1" runat="server" ForeColor="Red" /></p>
<p><asp:Button ID="Button1" runat="server" Text="发送密码重置邮件" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
