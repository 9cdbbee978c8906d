<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.FolderDownload" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>下载文件夹</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<asp:Literal id="DataIsland" runat="server" />
		<input type="hidden" id="TxtXml" runat="server" />
		<cc1:TextButton id="btnSend" runat="server" Text="完成" />
	</form>
</body>
</html>
