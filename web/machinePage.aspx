<%@ Page Language="C#" AutoEventWireup="true" Inherits="machinePage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>年月日</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
