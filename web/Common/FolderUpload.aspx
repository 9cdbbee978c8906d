<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.FolderUpload" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>上传文件夹</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<input type="hidden" id="TxtXml" runat="server" />
		<cc1:TextButton id="btnSend" runat="server" Text="上传" ClientScript="sendXml();" />
	</form>
</body>
</html>
