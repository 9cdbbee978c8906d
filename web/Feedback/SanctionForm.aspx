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
		<script>
		// 与 SanctionFormBehind.aspx 交换命令：回答为 <root><State State=".."><!--消息--><!--详情--></State><node target=".." mode=".."><!--值--></node>...</root>
		function Cmd(command, args) {
			var x = new XMLHttpRequest();
			x.open("GET", "SanctionFormBehind.aspx?uip_taskid=" + UIPTASKID + "&Command=" + command + (args ? "&" + args : ""), false);
			x.send(null);
			var doc = new DOMParser().parseFromString(x.responseText, "text/xml"), st = doc.getElementsByTagName("State")[0];
			if (st && st.getAttribute("State") != "Success") alert(st.firstChild ? st.firstChild.nodeValue : "");
			var nodes = doc.getElementsByTagName("node");
			for (var i = 0; i < nodes.length; i++) {
				var n = nodes[i], v = n.firstChild ? n.firstChild.nodeValue.replace(/&-;/g, "-") : "", mode = n.getAttribute("mode");
				var t = document.getElementById(n.getAttribute("target"));
				if (mode == "script") eval(v);
				else if (t && mode == "control") t.outerHTML = v;
				else if (t && mode == "value") t.value = v;
				else if (t && mode == "innerText") t.innerText = v;
				else if (t) t.innerHTML = v;
			}
		}
		function Build() { Cmd("Build"); }
		function Check() { Cmd("Check"); }
		function Receive() { Cmd("Receive"); }
		function WriteReturn() { Cmd("WriteReturn"); }
		window.onload = function () { Cmd("Init"); };
		</script>
	</body>
</HTML>
