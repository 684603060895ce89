<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_top" %>
<div><a href="index.htm">Galratix 会员中心</a></div>
