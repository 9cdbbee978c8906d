// The single-form editor's client part, registered by SingleFormModule (and NewEmpRetire2to4); the original file was lost
// with the site and is written here from its callers. The form's inputs are bound to the data island oXML
// (datasrc=#oXML datafld="fN", IE data binding, done here at load: each input shows attribute fN of the island's row).
// 保存 calls submitform(), the dialog cover's 确定 calls sendXml(): the row goes to /Common/XMLAccept.aspx as
// <root><row f0=".." f1=".."/></root>; its answer, the key of the cached XML, goes in the hidden TxtXml that the server reads.
var __DataModied = false;

function __IslandRow() {
	var island = document.getElementById("oXML");
	return island ? island.getElementsByTagName("row")[0] : null;
}

function __IsInput(e) {
	return /^(INPUT|SELECT|TEXTAREA)$/.test(e.tagName);
}

window.addEventListener("load", function () {
	var row = __IslandRow();
	if (!row) return;
	var fields = document.querySelectorAll("[datasrc='#oXML'][datafld]");
	for (var i = 0; i < fields.length; i++) {
		var v = row.getAttribute(fields[i].getAttribute("datafld"));
		if (v == null) v = "";
		if (__IsInput(fields[i])) fields[i].value = v; else fields[i].textContent = v;
	}
});

// Sends the edited row; true when TxtXml holds its key.
function sendXml() {
	var row = __IslandRow();
	if (!row) return false;
	var fields = document.querySelectorAll("[datasrc='#oXML'][datafld]");
	for (var i = 0; i < fields.length; i++)
		if (__IsInput(fields[i])) row.setAttribute(fields[i].getAttribute("datafld"), fields[i].value);
	var doc = document.implementation.createDocument("", "root", null), r = doc.createElement("row");
	for (var n = 0; row.hasAttribute("f" + n); n++)
		r.setAttribute("f" + n, row.getAttribute("f" + n));
	doc.documentElement.appendChild(r);
	var x = new XMLHttpRequest();
	x.open("POST", "/Common/XMLAccept.aspx", false);
	x.setRequestHeader("Content-Type", "text/xml; charset=utf-8");
	x.send(new XMLSerializer().serializeToString(doc));
	if (x.status != 200) {
		alert("向服务器传输数据失败，请再试一次。");
		return false;
	}
	document.getElementsByName("TxtXml")[0].value = x.responseText.replace(/^\s+|\s+$/g, "");
	return true;
}

// 保存: sends the row, then posts the page back as the form's 保存 button.
function submitform() {
	var ok = document.querySelector("a[id$='BtnOk'][onclick*='submitform']");
	var target = ok ? /__doPostBack\('([^']*)'/.exec(ok.getAttribute("href")) : null;
	if (target && sendXml())
		__doPostBack(target[1], "");
}
