// 网格页面的客户端脚本：Fetch.Common.TableBuilder 画出的表格 TblData 与它的数据岛 <XML id="Data">（Matrix 的 XML，
// 一行一个元素，各格依次为它的属性）。原脚本随 Fetch 的 DLL 一起丢失，这里是它的最简形式，只有页面调用的函数。
// 格子 <td row col value EditControl…>：点一下可编辑的格子（带 EditControl 属性）就在格子里编辑它的值（EditControl 是页面上
// 一个 select 的 id、或 EnumSelect 而 /Common/Expression/Enum.aspx 给出代码时用下拉框，否则用输入框），改过的值写进数据岛
// 第 row 行的第 col 个属性。sendXml() 把数据岛交给 /Common/XMLAccept.aspx，它回答的键放进 TxtXml，服务器端从 Cache 取回。
var keyenterEnable = false, __DataModied = false, __CurCell = null, __CurText = "", __CurRow = 0;

// 数据岛 id 为 Data（其中的 Matrix 元素）的各行
function __IslandRoot(id) {
	var d = document.getElementById(id || "Data");
	return d ? d.firstElementChild : null;
}
function __IslandRows() {
	var m = __IslandRoot();
	return m ? m.children : [];
}

// 服务器端画表格、页面的 CommonTable… 变量定下标题高度等：这里让数据区与标题区占满窗口的宽度
function CommTableResize() {
	var d = document.getElementById("PnlData"), t = document.getElementById("PnlDataTitle");
	if (!d) return;
	var w = Math.max(document.documentElement.clientWidth - d.getBoundingClientRect().left - 16, 100) + "px";
	d.style.width = w;
	if (t) t.style.width = w;
}
window.addEventListener("resize", CommTableResize);

// 各行已由服务器端画出（不再用 IE 的数据绑定），载入时还没有修改
function load() {
	__DataModied = false;
}

// 表格的 onclick：编辑点中的格子
function setFocus() {
	var e = window.event, td = e && e.target.closest ? e.target.closest("td[col]") : null;
	if (!td || td == __CurCell || !td.hasAttribute("EditControl") || td.getAttribute("row") == "0") return;
	accept();
	__CurCell = td; __CurText = td.textContent; __CurRow = +td.getAttribute("row");
	var ctl = td.getAttribute("EditControl"), src = document.getElementById(ctl), ed;
	if (src && src.tagName == "SELECT") {
		ed = document.createElement("select");
		ed.innerHTML = src.innerHTML;
	} else if (ctl == "EnumSelect") {
		var x = new XMLHttpRequest();
		x.open("GET", "/Common/Expression/Enum.aspx?enum=" + td.getAttribute("EnumID"), false);
		x.send(null);
		if (x.status == 200 && x.responseText.replace(/\s/g, "") != "") {
			ed = document.createElement("select");
			ed.add(new Option("", ""));
			var items = x.responseText.replace(/^\s+|\s+$/g, "").split(";");
			for (var i = 0; i < items.length; i++) {
				var k = items[i].indexOf(":");
				ed.add(new Option(items[i].substring(k + 1), items[i].substring(0, k)));
			}
		}
	}
	if (!ed) {
		ed = document.createElement("input");
		var len = +td.getAttribute("DataLen");
		if (len > 0 && td.getAttribute("DataType") == "String") ed.maxLength = len;
	}
	ed.value = td.getAttribute("value");
	ed.style.width = "100%";
	ed.onblur = accept;
	ed.onkeydown = function (k) { if (k.key == "Enter") { k.preventDefault(); accept(); } };
	td.textContent = "";
	td.appendChild(ed);
	ed.focus();
}

// 滚动数据区：编辑框在它的格子里，随格子滚动
function showInputObj() {
}

// 结束正在编辑的格子：值改了就写进格子和数据岛
function accept() {
	var td = __CurCell;
	if (!td) return;
	__CurCell = null;
	var ed = td.firstChild, v = ed.value, text = __CurText;
	if (v != td.getAttribute("value")) {
		td.setAttribute("value", v);
		__IslandRows()[__CurRow - 1].attributes[td.getAttribute("col") - 1].value = v;
		text = ed.tagName == "SELECT" ? ed.options[ed.selectedIndex].text : v;
		__DataModied = true;
	}
	td.textContent = text;
}

// 插入一行：数据岛加一行 DataBlank 的空行，表格照最后一行（没有数据时是隐藏的空行）画出新行
function insertRow() {
	accept();
	var blank = __IslandRoot("DataBlank"), root = __IslandRoot(), t = window.TblData;
	if (!blank || !root || !t || !t.rows.length) return;
	var row = blank.firstElementChild.cloneNode(true), n = root.children.length + 1;
	root.appendChild(row);
	var last = t.rows[t.rows.length - 1], tr = last.cloneNode(true);
	tr.style.display = "";
	for (var i = 0; i < tr.cells.length; i++) {
		var td = tr.cells[i], a = row.attributes[td.getAttribute("col") - 1], v = a ? a.value : "";
		td.setAttribute("row", n);
		td.setAttribute("value", v);
		td.textContent = v;
	}
	last.parentNode.appendChild(tr);
	__DataModied = true;
}

// 删除最后编辑的那一行：从数据岛和表格中去掉，其后各行的行号减一；表格的最后一行隐藏起来，留作插入行的样子
function delRow() {
	accept();
	if (!__CurRow) {
		alert("请先选择要删除的行。");
		return;
	}
	var cells = document.querySelectorAll("td[row]");
	for (var i = 0; i < cells.length; i++) {
		var r = +cells[i].getAttribute("row");
		if (r == __CurRow) {
			var tr = cells[i].parentNode;
			if (tr.parentNode && tr.parentNode.rows.length == 1) {
				tr.style.display = "none";
				cells[i].setAttribute("row", "0");
			} else if (tr.parentNode) {
				tr.parentNode.removeChild(tr);
			}
		} else if (r > __CurRow) {
			cells[i].setAttribute("row", r - 1);
		}
	}
	var row = __IslandRows()[__CurRow - 1];
	row.parentNode.removeChild(row);
	__CurRow = 0;
	__DataModied = true;
}

// 保存前：把数据岛交给服务器，它回答的键放进 TxtXml；成功时返回 true
function sendXml() {
	accept();
	var doc = document.implementation.createDocument("", "Matrix", null), rows = __IslandRows();
	for (var i = 0; i < rows.length; i++) {
		var r = doc.createElement("Row");
		for (var j = 0; j < rows[i].attributes.length; j++)
			r.setAttribute(rows[i].attributes[j].name, rows[i].attributes[j].value);
		doc.documentElement.appendChild(r);
	}
	var x = new XMLHttpRequest();
	x.open("POST", "/Common/XMLAccept.aspx", false);
	x.setRequestHeader("Content-Type", "text/xml; charset=utf-8");
	x.send(new XMLSerializer().serializeToString(doc));
	if (x.status != 200) {
		alert("向服务器传输数据失败，请再试一次。");
		return false;
	}
	var txt = window.__TxtXml || document.querySelector("input[name$='TxtXml']");
	txt.value = x.responseText.replace(/^\s+|\s+$/g, "");
	return true;
}
