<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.SplitDFC00" %>
<html>
<head><title>SplitDFC00</title></head>
<body>
<form id="Form1" method="post" runat="server">
</form>
</body>
</html>
