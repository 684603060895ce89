<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_userDegree" %>
<span>会员等级</span>
