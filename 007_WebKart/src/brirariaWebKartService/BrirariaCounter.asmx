<%@ WebService Language="C#" Class="WebKart.brirariaWebKartService.BrirariaCounter" %>
