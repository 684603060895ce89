<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_bloodType" %>
<asp:DropDownList ID="blood" runat="server">
    <asp:ListItem Value="0">保密</asp:ListItem>
    <asp:ListItem Value="1">A型</asp:ListItem>
    <asp:ListItem Value="2">B型</asp:ListItem>
    <asp:ListItem Value="3">AB型</asp:ListItem>
    <asp:ListItem Value="4">O型</asp:ListItem>
    <asp:ListItem Value="5">其他</asp:ListItem>
</asp:DropDownList>
