<%@ Application Language="C#" Inherits="WebKartApi.WebApiApplication" %>
