<%@ WebService Language="C#" Class="WinKartWebService.WinKartService" %>
