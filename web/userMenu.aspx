<%@ Page Language="C#" AutoEventWireup="true" Inherits="UserCenter_userMenu" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>用户中心菜单</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:SiteMapDataSource ID="SiteMapDataSource1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:TreeView ID="TreeView1" runat="server" DataSourceID="SiteMapDataSource1" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
