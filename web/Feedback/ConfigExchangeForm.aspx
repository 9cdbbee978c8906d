<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Feedback.ConfigExchangeForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<HTML>
	<HEAD><title>交换包</title></HEAD>
	<body>
		<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
			<table>
				<tr id="TRComment" runat="server"><td>
					版本<asp:TextBox id="TxtVersion" runat="server"></asp:TextBox>
					需要版本<asp:TextBox id="TxtNeedVersion" runat="server"></asp:TextBox>
					工作日期<asp:TextBox id="TxtWorkingDate" runat="server"></asp:TextBox>
					生成日期<asp:TextBox id="TxtBuildDate" runat="server"></asp:TextBox>
					生成人<asp:TextBox id="TxtBuilder" runat="server"></asp:TextBox>
					说明<asp:TextBox id="TxtComment" runat="server" TextMode="MultiLine"></asp:TextBox>
					<asp:TextBox id="TextBox2" runat="server" Visible="False"></asp:TextBox>
				</td></tr>
			</table>
			<cc1:TextButton id="BtnRead" runat="server">读取交换包</cc1:TextButton>
			<cc1:TextButton id="BtnSave" runat="server">生成交换包</cc1:TextButton>
			<cc1:TextButton id="BtnClear" runat="server">清除选择</cc1:TextButton>
			<cc1:TextButton id="BtnAccept" runat="server">接收交换包</cc1:TextButton>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<input id="InputFile" type="file" runat="server"><asp:Button id="Button1" runat="server" Text="读取"></asp:Button>
			</asp:Panel>
			<cc1:TreeView id="TVSrc" runat="server"></cc1:TreeView>
		</form>
	</body>
</HTML>
