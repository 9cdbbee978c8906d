<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.FolderUpload" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>上传文件夹</title>
<script type="text/javascript">
// The folder's files as <Files><File><Name/><Data>base64</Data></File></Files> to XMLAccept.aspx; its key goes back in TxtXml
// (the original client script was not in the first commit).
function sendXml() {
	var files = document.getElementById("Folder").files, xml = [], n = 0;
	if (!files.length) { alert("请选择要上传的文件夹"); return false; }
	function esc(s) { return s.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;"); }
	function send() {
		var x = new XMLHttpRequest();
		x.open("POST", "XMLAccept.aspx", true);
		x.onload = function () { document.getElementById("TxtXml").value = x.responseText.replace(/\s/g, ""); __doPostBack("<%= btnSend.UniqueID %>", ""); };
		x.send("<Files>" + xml.join("") + "</Files>");
	}
	for (var i = 0; i < files.length; i++) (function (i, f) {
		var r = new FileReader();
		r.onload = function () { xml[i] = "<File><Name>" + esc(f.name) + "</Name><Data>" + r.result.substring(r.result.indexOf(",") + 1) + "</Data></File>"; if (++n == files.length) send(); };
		r.readAsDataURL(f);
	})(i, files[i]);
	return false;
}
</script></head>
<body>
	<form id="Form1" method="post" runat="server">
		<input type="file" id="Folder" multiple webkitdirectory />
		<input type="hidden" id="TxtXml" runat="server" />
		<cc1:TextButton id="btnSend" runat="server" Text="上传" ClientScript="return sendXml();" />
	</form>
</body>
</html>
