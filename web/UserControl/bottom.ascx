<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControl_bottom" %>
<div>Galratix 会员中心</div>
