<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.version" %>
<span class="version">1401/06/23</span>
