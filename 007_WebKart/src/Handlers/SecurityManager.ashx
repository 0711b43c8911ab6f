<%@ WebHandler Language="C#" Class="WebKart.Handlers.SecurityManager" %>
