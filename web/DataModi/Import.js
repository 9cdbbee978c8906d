// 导入页面的客户端脚本：ImportForm、ImportCreateForm 的“选择电子表”（readexcel），ExtpropertyImportForm 的“粘贴”（pasteexcel）。
// 原脚本随编译后的页面一起丢失，这里是它的最简形式。浏览器自己读不了 .xls，读的是电子表格子的文字：选择的文件是电子表
// 另存的 CSV（逗号分隔）或文本文件（制表符分隔），粘贴的是从电子表复制的格子（制表符分隔）。格子成为 Matrix 的 XML
// <Matrix><Row a0="行号" a1="格" a2="格" …></Row>…</Matrix>：一行一个 Row，a0 为电子表的行号，其后为该行的各格（第一行是
// 列标题；ExtpropertyImport 从第二列起读关键字与各项），交给 /Common/XMLAccept.aspx，它回答的键放进 TxtXml，再回发 First。

// 表单的 onsubmit 调用它（原脚本中的检查一起丢失了），回发照常进行
function Form1OnSubmit() {
	return true;
}

// 文字中的格子：行按换行、格按制表符（第一行没有制表符时按逗号）分开；引号括起的格子可含分隔符、换行和成对的引号；空行不要
function __ImportCells(text) {
	text = text.replace(/^\uFEFF/, "");
	var sep = /^[^\r\n]*\t/.test(text) ? "\t" : ",", rows = [], row = [], cell = "", quoted = false;
	for (var i = 0; i <= text.length; i++) {
		var c = text.charAt(i);
		if (quoted) {
			if (c == '"' && text.charAt(i + 1) == '"') { cell += c; i++; }
			else if (c == '"') quoted = false;
			else cell += c;
		} else if (c == '"' && cell == "") {
			quoted = true;
		} else if (c == sep) {
			row.push(cell); cell = "";
		} else if (c == "\r" || c == "\n" || i == text.length) {
			if (c == "\r" && text.charAt(i + 1) == "\n") i++;
			row.push(cell); cell = "";
			if (row.join("") != "") rows.push(row);
			row = [];
		} else {
			cell += c;
		}
	}
	return rows;
}

// 格子成为 Matrix 交给服务器，它回答的键放进 TxtXml，再回发 First
function __ImportSend(text) {
	var rows = __ImportCells(text), cols = 0;
	if (!rows.length) {
		alert("没有电子表的数据。");
		return;
	}
	for (var i = 0; i < rows.length; i++) cols = Math.max(cols, rows[i].length);
	var doc = document.implementation.createDocument("", "Matrix", null);
	for (var i = 0; i < rows.length; i++) {
		var r = doc.createElement("Row");
		r.setAttribute("a0", i + 1);
		for (var j = 0; j < cols; j++) r.setAttribute("a" + (j + 1), j < rows[i].length ? rows[i][j] : "");
		doc.documentElement.appendChild(r);
	}
	var x = new XMLHttpRequest();
	x.open("POST", "/Common/XMLAccept.aspx", true);
	x.setRequestHeader("Content-Type", "text/xml; charset=utf-8");
	x.onload = function () {
		if (x.status != 200) {
			alert("向服务器传输数据失败，请再试一次。");
			return;
		}
		document.getElementById("TxtXml").value = x.responseText.replace(/\s/g, "");
		__doPostBack("First", "");
	};
	x.send(new XMLSerializer().serializeToString(doc));
}

// 选择电子表：一个 CSV 或文本文件（UTF-8；不是 UTF-8 时按 GB18030 读，中文 Excel 另存的 CSV 是这样）
function readexcel() {
	var f = document.createElement("input");
	f.type = "file";
	f.accept = ".csv,.txt";
	f.onchange = function () {
		var r = new FileReader();
		r.onload = function () {
			var text;
			try { text = new TextDecoder("utf-8", { fatal: true }).decode(r.result); }
			catch (e) { text = new TextDecoder("gb18030").decode(r.result); }
			__ImportSend(text);
		};
		r.readAsArrayBuffer(f.files[0]);
	};
	f.click();
}

// 粘贴：从电子表复制的格子，粘贴在文本框 Cells 里
function pasteexcel() {
	__ImportSend(document.getElementById("Cells").value);
}

// 读进的电子表（页面写出的 Matrix，前十行）显示成表格；第一行为各列导入到的项目（键为红色），点击一列选中它
var EnableSetCol = true, __ImportCol = 0;
document.addEventListener("DOMContentLoaded", function () {
	var m = document.getElementsByTagName("Matrix")[0], rows = m ? m.getElementsByTagName("Row") : [], t = document.createElement("table");
	if (!rows.length || !document.getElementById("fields_in")) return;
	t.border = 1;
	t.insertRow(-1).id = "ImportHeads";
	for (var i = 0; i < rows.length; i++) {
		var r = t.insertRow(-1);
		for (var j = 0; rows[i].hasAttribute("a" + j); j++) r.insertCell(-1).textContent = rows[i].getAttribute("a" + j);
		while (t.rows[0].cells.length < j) t.rows[0].insertCell(-1).title = "点击一列选中它，再点击项目";
	}
	t.onclick = function (e) {
		var c = e.target.closest("td");
		if (c) __ImportCol = c.cellIndex;
		__ImportHeads();
	};
	m.parentNode.insertBefore(t, m);
	__ImportHeads();
});

// Items 中第 col 列的对应：[列名, 项目名, 项目标题, 是否键]，没有时为 null
function __ImportItem(col) {
	var items = document.getElementById("Items").value.split(";");
	for (var i = 0; i < items.length; i++) if (items[i].split(",")[0] == col) return items[i].split(",");
	return null;
}

// 表头：各列导入到的项目，键为红色，选中的列着色
function __ImportHeads() {
	var heads = document.getElementById("ImportHeads").cells;
	for (var j = 1; j < heads.length; j++) {
		var v = __ImportItem("col" + j);
		heads[j].textContent = v ? v[2] : "（不导入）";
		heads[j].style.color = v && v[3] == "1" ? "red" : "";
		heads[j].style.backgroundColor = j == __ImportCol ? "#6f9fca" : "";
	}
}

// 项目按钮：选中的列导入到这个项目（写入 Items：“列名,项目名,项目标题,是否键;…”，列名 colN 为 Matrix 的 aN）；
// 列已导入到这个项目时，再点一次设为（或取消）确定对象的键
function modiAid(fieldName, fieldDesc) {
	if (!EnableSetCol) return;
	if (!__ImportCol) {
		alert("请先选择电子表，点击其中的一列，再点击它导入到的项目。");
		return;
	}
	var col = "col" + __ImportCol, v = __ImportItem(col), items = document.getElementById("Items");
	var list = items.value.split(";").filter(function (s) { return s != "" && s.split(",")[0] != col; });
	list.push(col + "," + fieldName + "," + fieldDesc + "," + (v && v[1] == fieldName && v[3] == "0" ? "1" : "0"));
	list.sort(function (a, b) { return a.split(",")[0].substring(3) - b.split(",")[0].substring(3); });   // 按列的顺序（格式说明按它排列）
	items.value = list.join(";") + ";";
	__ImportHeads();
}

// 保存、另存为：问导入的名称，写入 ImportName；不给名称时不保存
function checkName() {
	var name = prompt("导入的名称：", document.getElementById("ImportName").value);
	if (!name) return false;
	document.getElementById("ImportName").value = name;
	return true;
}

// 生成命令：在菜单中直接运行这个导入的地址（importid 为导入，SimpleMode=yes 时页面只留选择电子表和执行）
function GetCommandLine() {
	var id = document.getElementById("DropDownList1").value;
	if (/^[0-]*$/.test(id)) alert("请先保存这个导入，再从列表中选择它。");
	else prompt("在菜单中运行这个导入的地址：", location.pathname + "?importid=" + id + "&SimpleMode=yes");
}
