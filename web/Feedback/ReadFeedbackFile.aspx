<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Feedback.ReadFeedbackFile" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<HTML>
	<HEAD><title>接收上报文件</title></HEAD>
	<body>
		<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
			<div id="divFile" runat="server">上报文件：<input id="InputFile" type="file" runat="server"></div>
			<cc1:ToolBarSeparation id="Toolbarseparation3" runat="server"></cc1:ToolBarSeparation>
			<cc1:TextButton id="TextButton1" runat="server">接收</cc1:TextButton>
		</form>
	</body>
</HTML>
