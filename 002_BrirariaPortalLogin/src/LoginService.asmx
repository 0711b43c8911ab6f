<%@ WebService Language="C#" CodeBehind="LoginService.asmx.cs" Class="Briraria.PortalLogin.LoginService" %>
