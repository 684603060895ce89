<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_SelectSex" %>
<asp:DropDownList ID="sex" runat="server">
    <asp:ListItem Value="0">保密</asp:ListItem>
    <asp:ListItem Value="1">男</asp:ListItem>
    <asp:ListItem Value="2">女</asp:ListItem>
</asp:DropDownList>
