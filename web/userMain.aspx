<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter_userMain" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户中心首页</title></head>
<body>
<form id="form1" runat="server">
<div>欢迎来到用户中心</div>
</form>
</body>
</html>
