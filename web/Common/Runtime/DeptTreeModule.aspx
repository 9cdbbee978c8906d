<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Common.Runtime.DeptTreeModule" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>选择单位</title>
<script type="text/javascript">function ppp(){window.returnValue=document.getElementById("return_string").value;window.close();}
// 关键字按钮（addButton 画在 Panel1 里）的添加、删除交给 DeptTreeModuleBehind.aspx，成功后重画本页
function Keyword(action,key){var x=new XMLHttpRequest();x.open("GET","DeptTreeModuleBehind.aspx?Action="+action+"&Key="+encodeURIComponent(key),false);x.send();
if(x.responseText.indexOf("Success")<0)alert("关键字没有保存");else document.getElementById("Form1").submit();}
function Add(key){if(key)Keyword("Add",key);}
function Delete(i){Keyword("Delete",i);}</script>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<input type="hidden" id="return_string" runat="server" />
		<input type="hidden" id="HidRootPath" runat="server" />
		<asp:TextBox id="TxtDeptName" runat="server" />
		<cc1:TextButton id="TextButton1" runat="server" Text="多选" />
		<asp:Panel id="Panel1" runat="server" />
		<cc1:TreeView id="TVDept" runat="server" Width="300px" Height="400px" />
	</form>
</body>
</html>
