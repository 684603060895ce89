<%@ Control Language="C#" AutoEventWireup="true" Inherits="MessageBoard" %>
<div>留言板（第<%= teamid %>组）</div>
