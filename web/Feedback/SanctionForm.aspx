<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Feedback.SanctionForm" %>
<HTML>
	<HEAD><title>审批</title></HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<table id="Table0" runat="server"><tr><td>
				<asp:Label id="LblDeptName" runat="server"></asp:Label>
				<asp:DropDownList id="DDLTab" runat="server" onchange="SelectTab();"></asp:DropDownList>
				<asp:DropDownList id="DDLEmp" runat="server" onchange="SetEmp();"></asp:DropDownList>
				<asp:Label id="labelRecord" runat="server"></asp:Label>
				<span id="prePage" style="DISPLAY: none; CURSOR: pointer" onclick="SetPage('-1');">&lt;&lt;</span>
				<asp:TextBox id="TxtPage" runat="server" onkeydown="TxtPage_keyDown()" onchange="SetPage()" style="DISPLAY: none" Width="22px"></asp:TextBox>
				<asp:Label id="labelPage" runat="server"></asp:Label>
				<span id="nextPage" style="DISPLAY: none; CURSOR: pointer" onclick="SetPage('+1');">&gt;&gt;</span>
				<span id="BtnContain"></span>
			</td></tr></table>
			<div id="WebTabContain"></div>
			<input id="hid_rybm" type="hidden" runat="server"><input id="hid_eid" type="hidden" runat="server">
			<asp:Panel id="PnlCheck" runat="server"></asp:Panel>
			<asp:Panel id="PnlGrid" runat="server">
				<table cellspacing="0" cellpadding="0"><tr>
					<td bgcolor="gainsboro"><div id="PnlKeyTitle" style="OVERFLOW: hidden"><asp:Table id="TblKeyTitle" runat="server"></asp:Table></div></td>
					<td bgcolor="lightgrey"><div id="PnlDataTitle" style="OVERFLOW: hidden; WIDTH: 50px"><asp:Table id="TblDataTitle" runat="server"></asp:Table></div></td>
				</tr><tr>
					<td valign="top" bgcolor="gainsboro"><div id="PnlKey" style="OVERFLOW: hidden; HEIGHT: 50px"><asp:Table id="TblKey" runat="server"></asp:Table></div></td>
					<td valign="top"><div id="PnlData" style="OVERFLOW: scroll; WIDTH: 50px" onscroll="PnlKey.scrollTop=this.scrollTop;PnlDataTitle.scrollLeft=this.scrollLeft;"><asp:Table id="TblData" runat="server"></asp:Table></div></td>
				</tr></table>
			</asp:Panel>
			<asp:Panel id="PnlAddInfo" runat="server"></asp:Panel>
			<asp:Panel id="PanelDeptList" runat="server"></asp:Panel>
			<asp:Panel id="PnlDeptList" runat="server"></asp:Panel>
		</form>
		<script src="/aspnet_client/Fetch/Dialog.js"></script><script src="Sanction.js"></script>
	</body>
</HTML>
