<%@ Page Language="C#" AutoEventWireup="true" Inherits="mess" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言</title></head>
<body>
<form id="form1" runat="server">
<div>留言</div>
</form>
</body>
</html>
