<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.SetEfc02Form" %>
<html>
<head><title>SetEfc02Form</title></head>
<body>
<form id="Form1" method="post" runat="server">
</form>
</body>
</html>
