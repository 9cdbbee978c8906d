<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.FolderZipDownload" %>
<html>
<head><title>下载文件夹</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<a id="a" runat="server">压缩下载</a>
	</form>
</body>
</html>
