<%@ Page language="c#" Codebehind="UpFileController.aspx.cs" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.UpFileController" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Import Namespace="System"%>
<HTML>
	<HEAD>
		<meta content="Microsoft Visual Studio 7.0" name="GENERATOR">
		<LINK href="/web/include/wage.css" rel="stylesheet">
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<FONT face="宋体">
				<asp:listbox id="ListBox1" style="Z-INDEX: 101; LEFT: 17px; POSITION: absolute; TOP: 61px" runat="server"
					Width="217px" Height="233px"></asp:listbox><asp:label id="LblFileType" style="Z-INDEX: 103; LEFT: 17px; POSITION: absolute; TOP: 35px" runat="server"
					Width="309px"></asp:label><asp:label id="LblDWMC" style="Z-INDEX: 102; LEFT: 17px; POSITION: absolute; TOP: 11px" runat="server"
					Width="309px"></asp:label><cc1:textbutton id="TextButton1" style="Z-INDEX: 104; LEFT: 252px; POSITION: absolute; TOP: 69px" runat="server"
					Width="116px">←选择一个文件</cc1:textbutton></FONT></form>
	</body>
</HTML>
