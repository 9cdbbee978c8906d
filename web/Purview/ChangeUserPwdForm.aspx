<%@ Page Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Purview.ChangeUserPwdForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>修改密码</title></head>
<body>
	<form id="Form1" method="post" runat="server">
		<table cellpadding="4" cellspacing="0" border="0">
			<tr><td class="TitleText" colspan="2">修改密码</td></tr>
			<tr><td><asp:Label id="Label1" runat="server">原密码</asp:Label></td><td><asp:TextBox id="TxtPwd" runat="server" TextMode="Password" /></td></tr>
			<tr><td><asp:Label id="Label2" runat="server">新密码</asp:Label></td><td><asp:TextBox id="TxtNewPwd" runat="server" TextMode="Password" /></td></tr>
			<tr><td><asp:Label id="Label3" runat="server">确认新密码</asp:Label></td><td><asp:TextBox id="TxtConfirmPwd" runat="server" TextMode="Password" /></td></tr>
			<tr><td colspan="2" align="center"><cc1:TextButton id="BtnOk" runat="server" Text="确定" /></td></tr>
		</table>
	</form>
</body>
</html>
