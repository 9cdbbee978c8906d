// Client of the background-task monitor (BackgroundTaskMonitor.ascx; the original script was not in the first commit):
// polls /Common/GetBackgroupTaskState.aspx for the task backgroundTaskId and shows its percent and messages; when the
// task stops running, posts the page back with the task id as __EVENTARGUMENT (BackgroundTaskMontor reads it).
(function () {
	if (typeof backgroundTaskId == "undefined") return;
	function text(x, tag) { var n = x && x.getElementsByTagName(tag)[0]; return n ? n.textContent : ""; }
	function field(f, name) {
		var i = f.elements[name];
		if (!i) { i = document.createElement("input"); i.type = "hidden"; i.name = name; f.appendChild(i); }
		return i;
	}
	function poll() {
		var x = new XMLHttpRequest();
		x.open("GET", (window.ApplicationRootPath || "") + "/Common/GetBackgroupTaskState.aspx?taskid=" + backgroundTaskId + "&_=" + new Date().getTime(), true);
		x.onreadystatechange = function () {
			if (x.readyState != 4) return;
			var d = x.responseXML, state = text(d, "State"), div = document.querySelector("[id$=MainDiv]");
			if (div) {
				var s = document.getElementById("ProgressText") || div.appendChild(document.createElement("div"));
				s.id = "ProgressText";
				s.textContent = (text(d, "Percent") ? text(d, "Percent") + "% " : "") + text(d, "Messages");
			}
			if (state == "Running") { setTimeout(poll, 1000); return; }
			var f = document.forms[0];
			field(f, "__EVENTTARGET").value = "";
			field(f, "__EVENTARGUMENT").value = backgroundTaskId;
			f.submit();
		};
		x.send(null);
	}
	window.addEventListener("load", poll);
})();
