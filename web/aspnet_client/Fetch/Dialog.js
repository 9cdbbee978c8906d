// Fetch_Dialog(url, features, arg, done): in place of IE's showModalDialog, opens url framed over the page. The dialog page
// sets window.returnValue and calls window.close() (at load, or later from a button); then the frame goes and done(returnValue).
// A url made as ApplicationPath + "/x" starts with // when the site is the root: it is a path, not another host.
function Fetch_Dialog(url, features, arg, done) {
	var w = /dialogWidth\s*[:=]\s*(\d+)/i.exec(features || ""), h = /dialogHeight\s*[:=]\s*(\d+)/i.exec(features || "");
	w = w ? +w[1] : 600; h = h ? +h[1] : 450;
	var cover = document.createElement("div"), f = document.createElement("iframe");
	cover.style.cssText = "position:fixed;left:0;top:0;right:0;bottom:0;background:rgba(0,0,0,0.2);z-index:10000";
	f.style.cssText = "position:absolute;left:50%;top:50%;background:#fff;border:1px solid #666;width:" + w + "px;height:" + h + "px;margin:-" + (h >> 1) + "px 0 0 -" + (w >> 1) + "px";
	function end() { var v = f.contentWindow.returnValue; document.body.removeChild(cover); done(v); }
	f.onload = function () {
		var d = f.contentWindow;
		if (d.returnValue !== undefined) { end(); return; }
		d.dialogArguments = arg;
		d.close = end;
	};
	f.src = url.replace(/^\/\/+/, "/");
	cover.appendChild(f);
	document.body.appendChild(cover);
}
