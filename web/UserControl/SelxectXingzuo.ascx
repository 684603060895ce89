<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_xingzuo" %>
<asp:DropDownList ID="xingzuo" runat="server">
    <asp:ListItem Value="0">保密</asp:ListItem>
    <asp:ListItem Value="1">白羊座</asp:ListItem>
    <asp:ListItem Value="2">金牛座</asp:ListItem>
    <asp:ListItem Value="3">双子座</asp:ListItem>
    <asp:ListItem Value="4">巨蟹座</asp:ListItem>
    <asp:ListItem Value="5">狮子座</asp:ListItem>
    <asp:ListItem Value="6">处女座</asp:ListItem>
    <asp:ListItem Value="7">天秤座</asp:ListItem>
    <asp:ListItem Value="8">天蝎座</asp:ListItem>
    <asp:ListItem Value="9">射手座</asp:ListItem>
    <asp:ListItem Value="10">摩羯座</asp:ListItem>
    <asp:ListItem Value="11">水瓶座</asp:ListItem>
    <asp:ListItem Value="12">双鱼座</asp:ListItem>
</asp:DropDownList>
