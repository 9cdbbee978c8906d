// MyAjax: client of Fetch.Common.MyAjajHelper.
// var a=new MyAjax("a"); a.url="/page.aspx?Command="; a.myAjaxKey='...'; a.Command(cmd,param,waitMessage);
// The answer is <MyAjax result message detail><a t=type id arg>text</a>...</MyAjax>; each action is applied in order.
function MyAjax(name) {
	this.name = name;
	this.url = "";
	this.myAjaxKey = "";
}

function DispWait(msg) {
	var w = document.getElementById("__MyAjaxWait");
	if (!w) {
		w = document.createElement("div");
		w.id = "__MyAjaxWait";
		w.style.cssText = "position:fixed;top:40%;left:35%;padding:8px 16px;background:#ffffe0;border:1px solid #888;z-index:10000";
		document.body.appendChild(w);
	}
	w.innerHTML = msg;
	w.style.display = "block";
}

function HideWait() {
	var w = document.getElementById("__MyAjaxWait");
	if (w) w.style.display = "none";
}

MyAjax.prototype.Command = function (cmd, param, wait) {
	var self = this;
	var url = this.url + encodeURIComponent(cmd) + "&Param=" + encodeURIComponent(param == null ? "" : param) +
		"&MyAjaxKey=" + encodeURIComponent(this.myAjaxKey) + "&_=" + new Date().getTime();
	if (window.ApplicationRootPath && url.charAt(0) == "/" && url.indexOf(window.ApplicationRootPath + "/") != 0) url = window.ApplicationRootPath + url;
	if (wait) DispWait(wait);
	var x = new XMLHttpRequest();
	x.open("GET", url, true);
	x.onreadystatechange = function () {
		if (x.readyState != 4) return;
		if (wait) HideWait();
		self.Apply(x.responseXML, x.responseText);
	};
	x.send(null);
};

MyAjax.prototype.Apply = function (doc, text) {
	if (!doc || !doc.documentElement || doc.documentElement.nodeName != "MyAjax") {
		if (text) alert(text.substring(0, 500));
		return;
	}
	var root = doc.documentElement;
	var result = root.getAttribute("result");
	if (result == "failure") alert(root.getAttribute("message"));
	if (result == "error") alert(root.getAttribute("message") + "\n" + root.getAttribute("detail"));
	var acts = root.getElementsByTagName("a");
	for (var i = 0; i < acts.length; i++) {
		var a = acts[i], t = a.getAttribute("t"), id = a.getAttribute("id"), arg = a.getAttribute("arg");
		var body = a.textContent;
		var el = id ? document.getElementById(id) : null;
		switch (t) {
			case "script": try { (0, eval)(body); } catch (e) { } break;
			case "control":
				var holder = document.createElement("div");
				holder.innerHTML = body;
				var n = holder.firstElementChild || holder;
				if (el) el.parentNode.replaceChild(n, el); else document.body.appendChild(n);
				break;
			case "text": if (el) el.textContent = body; break;
			case "value": if (el) el.value = body; break;
			case "tip": if (el) el.title = body; break;
			case "show": if (el) el.style.display = arg || ""; break;
			case "hide": if (el) el.style.display = "none"; break;
			case "show2": if (el) el.parentNode.style.display = ""; break;
			case "hide2": if (el) el.parentNode.style.display = "none"; break;
			case "enable": if (el) el.disabled = false; break;
			case "disable": if (el) el.disabled = true; break;
			case "window": window.open(body); break;
			case "dialog":
				var parts = (arg || "").split("\n");
				MyAjax.OpenDialog(body, parts.slice(3).join("\n"), id, parts[0], parts[2]);
				break;
		}
	}
};

// Opens url as a dialog (Dialog.js); when it closes having set window.returnValue, ajaxName.Command(returnCommand, value, wait).
MyAjax.OpenDialog = function (url, param, ajaxName, returnCommand, wait) {
	Fetch_Dialog(url, "", param, function (rv) {
		var ajax = window[ajaxName];
		if (rv !== undefined && rv !== null && ajax) ajax.Command(returnCommand, rv, wait);
	});
};
document.write('<script type="text/javascript" src="' + (window.ApplicationRootPath || "") + '/aspnet_client/Fetch/Dialog.js"></' + 'script>');
