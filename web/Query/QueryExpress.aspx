<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.QueryExpress" %>
<%@ Register TagPrefix="rt" Namespace="ASPX.common.runtime" Assembly="Salary.Web" %>
<html>
<head><title>快速查询</title>
<script type="text/javascript">
function cmd(c, p) { __myAjax.Command(c, p == null ? "" : p); }
function val(id) { var e = document.getElementById(id); return e ? e.value : ""; }
function text(id) { var e = document.getElementById(id); return e && e.selectedIndex >= 0 ? e.options[e.selectedIndex].text : ""; }
function clearItem() { document.getElementById("Items").innerHTML = ""; }
function insertItem(field, desc, checked, groupop) {
	var d = document.createElement("div");
	d.innerHTML = "<input type='checkbox'" + (checked == "True" ? " checked" : "") + "> " + desc +
		" <select><option value=''></option><option value='sum'>合计</option><option value='avg'>平均</option><option value='max'>最大</option><option value='min'>最小</option><option value='count'>个数</option></select>";
	var box = d.getElementsByTagName("input")[0], op = d.getElementsByTagName("select")[0];
	op.value = groupop;
	var change = function () { if (box.checked) cmd("AddContentItem", field + "|" + desc + "|" + op.value); else cmd("DelContentItem", field); };
	box.onclick = change; op.onchange = change;
	document.getElementById("Items").appendChild(d);
}
function clearConditionItem() { document.getElementById("Conditions").innerHTML = ""; }
function insertConditionItem(field, op, value, i) {
	var d = document.createElement("div");
	d.innerHTML = field + " " + op + " " + value + " <a href='javascript:cmd(\"DelConditionItem\",\"" + i + "\")'>删除</a>";
	document.getElementById("Conditions").appendChild(d);
}
function addCondition() {
	var manual = document.getElementById("TxtConditionValue").style.display != "none";
	var v = manual ? val("TxtConditionValue") : text("DDLConditionValue");
	var e = manual ? v : val("DDLConditionValue");
	cmd("AddConditionItem", [val("DDLConditionField"), text("DDLConditionField"), val("DDLOperator"), text("DDLOperator"), v, e].join("|"));
}
document.addEventListener("change", function (e) {
	if (e.target.id == "DDLEtypeSelect") cmd("SelectEtpe", e.target.value);
	if (e.target.id == "DDLGroup") cmd("SetGroup", e.target.value);
	if (e.target.id == "DDLConditionField") cmd("ConditionFieldChange", e.target.value);
});
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<rt:runtimeinfomodule_ascx id="RuntimeInfoModule1" runat="server" />
人员类型：<select id="DDLEtypeSelect"></select>
<input type="checkbox" id="ChkGroup" onclick="cmd('SetQtype', this.checked ? 'yes' : 'no')">分组统计 按<select id="DDLGroup"></select>
<fieldset><legend>输出项目</legend><div id="Items"></div></fieldset>
<fieldset><legend>条件</legend>
<select id="DDLConditionField"></select>
<select id="DDLOperator"><option value="=">等于</option><option value="<>">不等于</option><option value=">">大于</option><option value="<">小于</option><option value=">=">大于等于</option><option value="<=">小于等于</option></select>
<input id="TxtConditionValue"><select id="DDLConditionValue" style="display:none"></select>
<input type="button" value="添加条件" onclick="addCondition()">
<div id="Conditions"></div>
</fieldset>
时间：<input id="fromMonth" size="6">至<input id="toMonth" size="6">
<input type="button" value="本月" onclick="cmd('ThisMonth')"><input type="button" value="上月" onclick="cmd('LastMonth')">
<input type="button" value="查询" onclick="cmd('ExeQuery', val('fromMonth') + '|' + val('toMonth'))">
</form>
</body>
</html>
