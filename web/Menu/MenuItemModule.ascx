<%@ Control Language="c#" AutoEventWireup="false" Inherits="Salary.Web.Menu.MenuItemModule" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<asp:Panel id="PnlMain" runat="server" BackColor="WhiteSmoke" BorderStyle="Solid" BorderWidth="1px" Width="360px">
	<table cellpadding="3" cellspacing="0" border="0" width="100%">
		<tr><td>标题</td><td><asp:TextBox id="TxtTitle" runat="server" Width="240px" /></td></tr>
		<tr><td>提示</td><td><asp:TextBox id="TxtHint" runat="server" Width="240px" /></td></tr>
		<tr><td>地址</td><td><asp:TextBox id="TxtUrl" runat="server" Width="240px" /></td></tr>
		<tr><td>脚本</td><td><asp:TextBox id="TxtClientScript" runat="server" Width="240px" /></td></tr>
		<tr><td>目标</td><td><asp:DropDownList id="DdlTarget" runat="server">
			<asp:ListItem Value="">当前窗口</asp:ListItem>
			<asp:ListItem Value="_blank">新窗口</asp:ListItem>
			<asp:ListItem Value="_top">整个窗口</asp:ListItem>
		</asp:DropDownList></td></tr>
		<tr><td>权限</td><td><asp:DropDownList id="DdlPurview" runat="server" /></td></tr>
		<tr><td colspan="2" align="center">
			<cc1:TextButton id="BtnOk" runat="server" Text="确定" ClientScript="Fetch_TreeView_Save(TreeView1_Command);return false;" />
			<cc1:TextButton id="BtnCancel" runat="server" Text="取消" ClientScript="Fetch_TreeView_CancelEdit(TreeView1_Command);return false;" />
		</td></tr>
	</table>
</asp:Panel>
<div id="ifr_DivParent" runat="server"></div>
