<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.ExeQuery" %>
<html>
<head><title>执行查询</title></head>
<body><form id="Form1" method="post" runat="server"></form></body>
</html>
