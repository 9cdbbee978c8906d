// Client of the expression editor (ExpressionEditor.ascx; the original script was not in the first commit). The expression
// is edited as text in ExpressionEditor_Text; a keyword, function, enum value or "other" text chosen is put in at the cursor;
// copy and paste go through CopyPastExpression.aspx. The page's script reads the form's controls as Form1.all.<id> (IE).
if (!("all" in HTMLFormElement.prototype)) Object.defineProperty(HTMLFormElement.prototype, "all", { get: function () { return document.all; } });
var ExpressionEditor_input_expression = "", ExpressionEditor_input_display = "", ExpressionEditor_onFocus = "";
function ExpressionEditor_Text() { return document.getElementById("ExpressionEditor_Text"); }
function ExpressionEditor_Insert(s) {
	var t = ExpressionEditor_Text(), a = t.selectionStart, b = t.selectionEnd;
	t.value = t.value.substring(0, a) + s + t.value.substring(b);
	t.focus();
	t.selectionStart = t.selectionEnd = a + s.length;
}
function ExpressionEditor_Init() { ExpressionEditor_Text().value = ExpressionEditor_input_expression; }
function ExpressionEditor_returnString() { return ExpressionEditor_Text().value; }
function ExpressionEditor_returnString_Display() { return ExpressionEditor_Text().value; }
function ExpressionEditor_ItemSelected() {
	var e = window.event && window.event.target;
	while (e && e.getAttribute && !e.getAttribute("Keyword")) e = e.parentNode;
	if (e && e.getAttribute) ExpressionEditor_Insert(" " + e.getAttribute("value") + " ");
}
function ExpressionEditor_onkeydown() {
	var e = window.event;
	if (e && e.keyCode == 13 && e.target && e.target.id == "ExpressionEditor_else") { ExpressionEditor_Insert(" " + e.target.value + " "); e.preventDefault(); }
}
function ExpressionEditor_SelFunction_onkeydown() {
	var e = window.event, s = document.getElementById("ExpressionEditor_SelFunction");
	if (e && e.keyCode == 13 && s.value) { ExpressionEditor_Insert(s.value + "("); e.preventDefault(); }
}
function ExpressionEditor_SelEnum() {
	var name = document.querySelector("select[id$=DdlEnums]").value, s = document.getElementById("ExpressionEditor_SelEnumValue");
	s.options.length = 1;
	if (!name) return;
	var x = new XMLHttpRequest();
	x.open("GET", (window.___Root || "").replace(/\/$/, "") + "/Common/Expression/Enum.aspx?enum=" + encodeURIComponent(name), false);
	x.send(null);
	x.responseText.split(";").forEach(function (item) {
		var i = item.indexOf(":");
		if (i > 0) s.options.add(new Option(item.substring(i + 1), "&enumbegin;" + name + ":" + item.substring(0, i) + "&enumend;"));
	});
}
function ExpressionEditor_SelEnumValue_onkeydown() {
	var e = window.event, s = document.getElementById("ExpressionEditor_SelEnumValue");
	if (e && e.keyCode == 13 && s.value) { ExpressionEditor_Insert(" " + s.value + " "); e.preventDefault(); }
}
function ExpressionEditor_Url(mode) { return (window.___Root || "").replace(/\/$/, "") + "/Common/Expression/CopyPastExpression.aspx?mode=" + mode; }
function ExpressionEditor_Copy() {
	var d = document.implementation.createDocument("", "Expression", null);
	d.documentElement.textContent = ExpressionEditor_returnString();
	var x = new XMLHttpRequest();
	x.open("POST", ExpressionEditor_Url("copy"), false);
	x.send(d);
}
function ExpressionEditor_Paste() {
	var x = new XMLHttpRequest();
	x.open("GET", ExpressionEditor_Url("paste"), false);
	x.send(null);
	var d = new DOMParser().parseFromString(x.responseText || "<Expression/>", "text/xml");
	if (d.documentElement && d.documentElement.nodeName == "Expression") ExpressionEditor_Insert(d.documentElement.textContent);
}
