<%@ Application Language="C#" Inherits="WebKart.Global" %>
