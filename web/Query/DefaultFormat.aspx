<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Query.DefaultFormat" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>查询结果</title>
<script type="text/javascript">
var fixWidth = 0;
function resize() { var d = document.getElementById('div_body_FIX'); if (d) d.style.width = fixWidth + 'px'; }
function FixCol(i) { document.getElementById('FixColIndex').value = i; document.forms[0].submit(); }
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="FixColIndex" name="FixColIndex" />
<asp:Panel id="PnlCommon" runat="server">
每页<asp:TextBox id="TxtRowPerPage" runat="server" Width="40px" />行 <asp:CheckBox id="CheckBox1" runat="server" />
<fetch:ImageTextButton id="BtnPage" runat="server" Text="分页" />
<fetch:ImageTextButton id="BtnBar" runat="server" Text="条形" />
<fetch:ImageTextButton id="BtnExcel" runat="server" Text="Excel" />
<fetch:TextButton id="BtnPre" runat="server" Text="上一页" />
<fetch:TextButton id="BtnNext" runat="server" Text="下一页" />
<asp:Literal id="RowCount" runat="server" />
<asp:Button id="Button1" runat="server" Text="刷新" />
</asp:Panel>
<fetch:WebTab id="WebTab1" runat="server" />
<asp:Panel id="PnlData" runat="server">
<table><tr>
<td id="TDFix" runat="server" valign="top"><div id="div_body_FIX" runat="server"><table id="TblFixData" runat="server" border="1" cellspacing="0"></table></div></td>
<td valign="top"><table id="TblData" runat="server" border="1" cellspacing="0"></table></td>
</tr></table>
</asp:Panel>
</form>
</body>
</html>
