<%@ Control Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Common.BackgroundTaskMonitor" %>
<div id="MainDiv" runat="server">
<asp:Image id="Image1" runat="server" /><asp:Image id="Image2" runat="server" /><asp:Image id="Image3" runat="server" /><asp:Image id="Image4" runat="server" />
</div>
