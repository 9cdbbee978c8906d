<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.FolderDownload" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>下载文件夹</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<div id="Folder" style="display:none"><asp:Literal id="DataIsland" runat="server" /></div>
		<div id="Links"></div>
		<input type="hidden" id="TxtXml" runat="server" />
		<cc1:TextButton id="btnSend" runat="server" Text="完成" />
	</form>
	<script type="text/javascript">
	// Each <Document> of the data island (Name, base64 Data) as a link that saves the file (the original client script was not in the first commit).
	(function () {
		var docs = document.getElementById("Folder").getElementsByTagName("Document"), links = document.getElementById("Links");
		for (var i = 0; i < docs.length; i++) {
			var a = document.createElement("a"), name = docs[i].getElementsByTagName("Name")[0].textContent;
			a.download = name; a.textContent = name;
			a.href = "data:application/octet-stream;base64," + docs[i].getElementsByTagName("Data")[0].textContent;
			links.appendChild(a); links.appendChild(document.createElement("br"));
		}
	})();
	</script>
</body>
</html>
