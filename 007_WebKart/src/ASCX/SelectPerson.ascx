<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebKart.ASCX.SelectPerson" %>
<asp:CheckBoxList ID="chkPersonelList" runat="server" RepeatColumns="3" />
