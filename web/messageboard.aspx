<%@ Page Language="C#" AutoEventWireup="true" Inherits="messageboard" %>
<%@ Register Src="UserControl/MessageBoard.ascx" TagName="MessageBoard" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言板</title></head>
<body>
<form id="form1" runat="server">
<uc1:MessageBoard ID="MessageBoard1" runat="server" />
</form>
</body>
</html>
