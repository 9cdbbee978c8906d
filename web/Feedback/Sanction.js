// 审批页（SanctionForm、SanctionCompareForm）的客户端脚本，原脚本随编译出的页面一起丢失，这里是它的最简形式。
// 命令交给同名的 …Behind.aspx（?uip_taskid=&Command=…），回答为
// <root><State State=".."><!--消息--><!--详情--></State><node target=".." mode=".."><!--值--></node>...</root>，逐项施于页面。
// 回答里的 showModalDialog（后台任务监视、执行信息）由 /aspnet_client/Fetch/Dialog.js 的 Fetch_Dialog 框在页面上。
var SanctionBehind = location.pathname.replace(/\.aspx$/i, "Behind.aspx");

function Cmd(command, args) {
	var x = new XMLHttpRequest();
	x.open("GET", SanctionBehind + "?uip_taskid=" + UIPTASKID + "&Command=" + command + (args ? "&" + args : "") + "&rnd=" + new Date().getTime(), false);
	x.send(null);
	var doc = new DOMParser().parseFromString(x.responseText, "text/xml"), st = doc.getElementsByTagName("State")[0];
	if (st && st.getAttribute("State") != "Success") alert(st.firstChild && st.firstChild.nodeValue ? st.firstChild.nodeValue : x.responseText);
	var nodes = doc.getElementsByTagName("node");
	for (var i = 0; i < nodes.length; i++) {
		var n = nodes[i], v = n.firstChild ? n.firstChild.nodeValue.replace(/&-;/g, "-") : "", mode = n.getAttribute("mode");
		var t = document.getElementById(n.getAttribute("target"));
		if (mode == "script") RunScript(v);
		else if (t && mode == "control") t.outerHTML = v;
		else if (t && mode == "value") t.value = v;
		else if (t && mode == "innerText") t.innerText = v;
		else if (t) t.innerHTML = v;
	}
}

// 回答的脚本；"[var ret=]window.showModalDialog(url,arg,features);其后" 在对话框关闭后以 ret 接着执行
function RunScript(s) {
	var m = /^\s*(?:var\s+)?(?:ret\s*;\s*)?(?:ret\s*=\s*)?window\.showModalDialog\((["'])(.*?)\1\s*,\s*(["'])(.*?)\3\s*,\s*(["'])(.*?)\5\s*\);?([\s\S]*)$/.exec(s);
	if (m && !window.showModalDialog) Fetch_Dialog(m[2], m[6], m[4], function (ret) { eval(m[7]); });
	else eval(s);
}

if (!window.navigate) window.navigate = function (url) { location.href = url; };
function _demo(command, args) { Cmd(command, args); }
function Build() { Cmd("Build"); }
function Check() { Cmd("Check"); }
function Receive() { Cmd("Receive"); }
function WriteReturn() { Cmd("WriteReturn"); }
function Next() { Cmd("Next"); }
function CancelReceive() { Cmd("CancelReceive"); }
function SendToCenterServer() { Cmd("SendToCenterServer"); }
function Deliver(usr) { Cmd("Deliver", "target=" + encodeURIComponent(usr)); }
function ShowGroup(id) { var d = document.getElementById(id); d.style.display = d.style.display == "none" ? "block" : "none"; }

// 标签、人员、分页
function SelectTab() { Cmd("SelectTab", "Newtab=" + encodeURIComponent(document.getElementById("DDLTab").value)); }
function SetTab(name) { Cmd("SetTab", "Newtab=" + encodeURIComponent(name)); }
function SetEmp() { Cmd("SelectEmp", "SelectedEmpId=" + document.getElementById("DDLEmp").value); }
function SetEmpTo(id) { var d = document.getElementById("DDLEmp"); if (d) d.value = id; if (id != 0) Cmd("SelectEmp", "SelectedEmpId=" + id); }
function SetPage(step) {
	if (step == "-1") Cmd("PrePage");
	else if (step == "+1") Cmd("NextPage");
	else Cmd("SetPage", "page=" + encodeURIComponent(document.getElementById("TxtPage").value));
}
function TxtPage_keyDown() { var e = window.event; if (e && e.keyCode == 13) { e.preventDefault(); SetPage(); } }
function Filter(col) { Cmd("Filter", "filterColIndex=" + col + "&filterValue=" + encodeURIComponent(window.event.target.value)); }
function ShowExtProp(index) { Cmd("ShowExtProp", "index=" + index); }

// 选中（接收）的行
function checkAll() { Cmd(document.getElementById("CHECKALL").checked ? "SelectAll" : "UnSelectAll"); }
function checkOne(index) { Cmd(window.event.target.checked ? "SelectOne" : "UnSelectOne", "index=" + index); }

// 人员匹配：作为新增、拒接、确定是某人、撤销拒接、全部自动确定
function SetAsNew(id) { Cmd("SetAsNew", "emp_id=" + id); }
function Cancel(id) { Cmd("SetAsIgnor", "emp_id=" + id); }
function SetAsExist(id, newId) { Cmd("SetAsOld", "emp_id=" + id + "&new_emp_id=" + newId); }
function CancelRefuse(id) { Cmd("CancelRefuse", "emp_id=" + id); }
function SetAsExistAll() { Cmd("SetAsExistAll"); }
function SetAsExistAll1() { Cmd("SetAsExistAll1"); }
function HideRows(attr, id) { var r = document.querySelectorAll("tr[" + attr + "='" + id + "']"); for (var i = 0; i < r.length; i++) r[i].style.display = "none"; }
function ClearCheck(id) { HideRows("RowKey", id); }
function ClearCheck2(id) { HideRows("RowKey2", id); }

// 附加信息、单位解锁
function UpdateAddInfo() {
	Cmd("UpdateAddInfo", "Phone=" + encodeURIComponent(document.getElementById("Phone").value) + "&CellPhone="
		+ encodeURIComponent(document.getElementById("CellPhone").value) + "&Email=" + encodeURIComponent(document.getElementById("Email").value));
}
function Lock(dept) { Cmd("Lock", "deptid=" + dept); }
function Unlock(dept) { Cmd("Unlock", "deptid=" + dept); }

// 数据表格：键列与标题随数据区滚动，数据区占满窗口余下的部分
function CommTableResize() {
	var d = document.getElementById("PnlData"), k = document.getElementById("PnlKey"), t = document.getElementById("PnlDataTitle");
	if (!d) return;
	var w = Math.max(100, document.body.clientWidth - k.offsetWidth - 40), h = Math.max(100, window.innerHeight - d.getBoundingClientRect().top - 30);
	d.style.width = w + "px"; t.style.width = (w - 17) + "px";
	d.style.height = h + "px"; k.style.height = (h - 17) + "px";
}

window.addEventListener("load", function () { Cmd("Init"); });
