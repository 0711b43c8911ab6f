<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.managerReport" %>
