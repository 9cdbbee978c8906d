<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Feedback.SanctionForm" %>
<HTML>
	<HEAD><title>审批</title></HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<table id="Table0" runat="server"><tr><td>
				<asp:Label id="LblDeptName" runat="server"></asp:Label>
				<asp:DropDownList id="DDLTab" runat="server"></asp:DropDownList>
				<asp:DropDownList id="DDLEmp" runat="server"></asp:DropDownList>
				<asp:Label id="labelRecord" runat="server"></asp:Label>
				<asp:TextBox id="TxtPage" runat="server"></asp:TextBox>
				<asp:Label id="labelPage" runat="server"></asp:Label>
			</td></tr></table>
			<input id="hid_rybm" type="hidden" runat="server"><input id="hid_eid" type="hidden" runat="server">
			<asp:Panel id="PnlCheck" runat="server"></asp:Panel>
			<asp:Panel id="PnlGrid" runat="server">
				<asp:Table id="TblKeyTitle" runat="server"></asp:Table>
				<asp:Table id="TblDataTitle" runat="server"></asp:Table>
				<asp:Table id="TblKey" runat="server"></asp:Table>
				<asp:Table id="TblData" runat="server"></asp:Table>
			</asp:Panel>
			<asp:Panel id="PnlAddInfo" runat="server"></asp:Panel>
			<asp:Panel id="PanelDeptList" runat="server"></asp:Panel>
			<asp:Panel id="PnlDeptList" runat="server"></asp:Panel>
		</form>
	</body>
</HTML>
