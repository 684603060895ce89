<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_shengxiao" %>
<asp:DropDownList ID="shengxiao" runat="server">
    <asp:ListItem Value="0">保密</asp:ListItem>
    <asp:ListItem Value="1">鼠</asp:ListItem>
    <asp:ListItem Value="2">牛</asp:ListItem>
    <asp:ListItem Value="3">虎</asp:ListItem>
    <asp:ListItem Value="4">兔</asp:ListItem>
    <asp:ListItem Value="5">龙</asp:ListItem>
    <asp:ListItem Value="6">蛇</asp:ListItem>
    <asp:ListItem Value="7">马</asp:ListItem>
    <asp:ListItem Value="8">羊</asp:ListItem>
    <asp:ListItem Value="9">猴</asp:ListItem>
    <asp:ListItem Value="10">鸡</asp:ListItem>
    <asp:ListItem Value="11">狗</asp:ListItem>
    <asp:ListItem Value="12">猪</asp:ListItem>
</asp:DropDownList>
