<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.Etype.DeptTreeCover" %>
<html>
<head><title>选择单位</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<iframe id="DeptTreePage" width="100%" height="450" frameborder="0"></iframe>
	</form>
</body>
</html>
