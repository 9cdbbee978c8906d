<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.BackupRestore.HistoryDataForm" %>
<html>
<head><title>历史数据</title>
<script type="text/javascript">
function Field(f, name) {
	var e = f.elements[name];
	if (!e) { e = document.createElement("input"); e.type = "hidden"; e.name = name; f.appendChild(e); }
	return e;
}
// 轮询后台任务，结束后以 BTPostBack 回发成功或失败的命令
function ShowBT(id, success, fail) {
	var r = new XMLHttpRequest();
	r.open("GET", "/Common/GetBackgroupTaskState.aspx?taskid=" + id, true);
	r.onreadystatechange = function () {
		if (r.readyState != 4) return;
		var m = /<State>([^<]*)<\/State>/.exec(r.responseText), state = m ? m[1] : "";
		if (state == "Completed" || state == "Error") {
			var f = document.forms[0];
			Field(f, "__EVENTTARGET").value = "BTPostBack";
			Field(f, "__EVENTARGUMENT").value = state == "Completed" ? success : fail;
			f.submit();
		} else window.setTimeout(function () { ShowBT(id, success, fail); }, 1000);
	};
	r.send();
}
</script>
</head>
<body>
	<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
		<div class="TitleText">历史数据</div>
		<asp:Panel id="Pnl1" runat="server">
			<asp:RadioButtonList id="RBLFirst" runat="server">
				<asp:ListItem Value="Export" Selected="True">卸载历史数据（按月）</asp:ListItem>
				<asp:ListItem Value="ImportMonth">恢复历史数据（按月）</asp:ListItem>
				<asp:ListItem Value="ImportDept">恢复历史数据（按单位）</asp:ListItem>
				<asp:ListItem Value="Zip">压缩下载或删除历史数据文件</asp:ListItem>
				<asp:ListItem Value="UnZip">上传历史数据文件</asp:ListItem>
			</asp:RadioButtonList>
			<asp:Button id="Button1_ok" runat="server" Text="下一步" />
		</asp:Panel>
		<asp:Panel id="Pnl2" runat="server" Visible="False">
			<div>选择要卸载的月份：</div>
			<asp:CheckBoxList id="CheckBoxList1" runat="server" />
			<asp:Button id="Btn2_ok" runat="server" Text="卸载" /> <asp:Button id="Btn2_cancel" runat="server" Text="返回" />
		</asp:Panel>
		<asp:Panel id="Pnl3" runat="server" Visible="False">
			<div>选择要恢复的月份：</div>
			<asp:CheckBoxList id="CheckBoxList2" runat="server" />
			<asp:Button id="Btn3_ok" runat="server" Text="恢复" /> <asp:Button id="Btn3_Cancel" runat="server" Text="返回" />
		</asp:Panel>
		<asp:Panel id="Pnl4" runat="server" Visible="False">
			<div>选择要恢复的单位：</div>
			<asp:CheckBoxList id="CheckBoxList3" runat="server" />
			<asp:Button id="Btn4_ok" runat="server" Text="恢复" /> <asp:Button id="Btn4_Cancel" runat="server" Text="返回" />
		</asp:Panel>
		<asp:Panel id="Pnl5" runat="server" Visible="False">
			<asp:RadioButtonList id="RadioButtonList1" runat="server">
				<asp:ListItem Value="Zip" Selected="True">压缩下载</asp:ListItem>
				<asp:ListItem Value="Delete">删除历史数据文件</asp:ListItem>
			</asp:RadioButtonList>
			<asp:Button id="Btn_5_OK" runat="server" Text="确定" /> <asp:Button id="Btn_5_Cancel" runat="server" Text="返回" />
		</asp:Panel>
		<asp:Panel id="Pnl6" runat="server" Visible="False">
			<div>历史数据文件（*.his.zip）：</div>
			<input id="InputFile" type="file" runat="server" />
			<asp:Button id="Btn_6_OK" runat="server" Text="上传" /> <asp:Button id="Btn_6_Cancel" runat="server" Text="返回" />
		</asp:Panel>
	</form>
</body>
</html>
