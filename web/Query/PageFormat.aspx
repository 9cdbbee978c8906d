<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.PageFormat" %>
<html>
<head><title>查询结果</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Panel id="PnlMain" runat="server" />
</form>
</body>
</html>
