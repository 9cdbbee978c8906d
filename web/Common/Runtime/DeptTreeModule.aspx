<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.Runtime.DeptTreeModule" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>选择单位</title>
<script type="text/javascript">function ppp(){window.returnValue=document.getElementById("return_string").value;window.close();}</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<input type="hidden" id="return_string" runat="server" />
		<input type="hidden" id="HidRootPath" runat="server" />
		<asp:Panel id="Panel1" runat="server">
			<asp:TextBox id="TxtDeptName" runat="server" />
			<cc1:TextButton id="TextButton1" runat="server" Text="多选" />
		</asp:Panel>
		<cc1:TreeView id="TVDept" runat="server" Width="300px" Height="400px" />
	</form>
</body>
</html>
