<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter_userTop" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户中心</title></head>
<body>
<form id="form1" runat="server">
<div>Galratix 用户中心</div>
</form>
</body>
</html>
