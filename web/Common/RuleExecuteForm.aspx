<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Common.RuleExecuteForm" %>
<%@ Register TagPrefix="common" Namespace="ASPX.common" Assembly="Salary.Web" %>
<html>
<head><title>执行计算方法</title></head>
<body>
<form id="Form1" method="post" runat="server">
<common:backgroundtaskmonitor_ascx id="BackgroundTaskMonitor1" runat="server" />
<asp:LinkButton id="prePage" runat="server" Text="返回" />
</form>
</body>
</html>
