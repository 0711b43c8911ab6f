<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.footer" %>
<div class="footer">سیستم حضور و غیاب تحت وب</div>
