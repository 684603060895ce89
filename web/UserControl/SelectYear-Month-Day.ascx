<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_YearMonthDaySel" %>
<asp:DropDownList ID="year" runat="server" AutoPostBack="true" OnSelectedIndexChanged="year_SelectedIndexChanged" />年
<asp:DropDownList ID="month" runat="server" AutoPostBack="true" OnSelectedIndexChanged="month_SelectedIndexChanged" />月
<asp:DropDownList ID="day" runat="server" />日
