<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Purview.UserManagerForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="uc1" Namespace="ASPX.common" Assembly="Salary.Web" %>
<HTML>
	<HEAD><title>用户管理</title></HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<cc1:ImageTextButton id="BtnSave" runat="server" Text="保存"></cc1:ImageTextButton>
			<cc1:ImageButton id="BtnSaveAs" runat="server" ToolTip="另存为"></cc1:ImageButton>
			<cc1:ImageTextButton id="BtnNew" runat="server" Text="新建"></cc1:ImageTextButton>
			<cc1:ImageTextButton id="BtnDelete" runat="server" Text="删除"></cc1:ImageTextButton>
			<cc1:ImageTextButton id="BtnUserList" runat="server" Text="用户列表"></cc1:ImageTextButton>
			<table>
				<tr><td>登录名</td><td><asp:TextBox id="TxtName" runat="server" Text='<%# _Logon.LoginName %>'></asp:TextBox></td></tr>
				<tr><td>姓名</td><td><asp:TextBox id="TxtRealName" runat="server" Text='<%# _Logon.RealName %>'></asp:TextBox></td></tr>
				<tr><td>密码</td><td><asp:TextBox id="TxtPwd" runat="server" TextMode="Password"></asp:TextBox></td></tr>
				<tr><td>确认密码</td><td><asp:TextBox id="TxtPwdAgain" runat="server" TextMode="Password"></asp:TextBox></td></tr>
			</table>
			<cc1:WebTab id="WebTab1" runat="server">
				<cc1:WebTabItem id="WebTabItem1" runat="server" Text="角色"></cc1:WebTabItem>
				<cc1:WebTabItem id="WebTabItem2" runat="server" Text="扩展属性"></cc1:WebTabItem>
			</cc1:WebTab>
			<asp:Panel id="Panel1" runat="server">
				<uc1:selectitems_ascx id="SelectItems1" runat="server"></uc1:selectitems_ascx>
			</asp:Panel>
			<asp:Panel id="PnlExt" runat="server" Visible="False">
				<asp:DataGrid id="DGExtPorp" runat="server" AutoGenerateColumns="False" ShowFooter="True" CssClass="TableStyle" Width="100%">
					<Columns>
						<asp:TemplateColumn HeaderText="属性名">
							<ItemTemplate><asp:Label id="LblName" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.ExtPorpName") %>'></asp:Label></ItemTemplate>
							<EditItemTemplate><asp:TextBox id="TxtExtProp" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.ExtPorpName") %>'></asp:TextBox></EditItemTemplate>
							<FooterTemplate><asp:LinkButton runat="server" CommandName="Add" Text="增加"></asp:LinkButton></FooterTemplate>
						</asp:TemplateColumn>
						<asp:TemplateColumn HeaderText="类型">
							<ItemTemplate><%# DataBinder.Eval(Container, "DataItem.DataTypeHZ") %></ItemTemplate>
							<EditItemTemplate>
								<asp:DropDownList id="DropDownListDataType" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.DataType") %>'>
									<asp:ListItem Value="c">字符串</asp:ListItem>
									<asp:ListItem Value="n">整型</asp:ListItem>
									<asp:ListItem Value="a">数值</asp:ListItem>
									<asp:ListItem Value="d">日期</asp:ListItem>
								</asp:DropDownList>
							</EditItemTemplate>
						</asp:TemplateColumn>
						<asp:TemplateColumn HeaderText="值">
							<ItemTemplate><%# DataBinder.Eval(Container, "DataItem.Value") %></ItemTemplate>
							<EditItemTemplate><asp:TextBox id="TxtValue" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Value") %>'></asp:TextBox></EditItemTemplate>
						</asp:TemplateColumn>
						<asp:TemplateColumn>
							<ItemTemplate>
								<asp:LinkButton runat="server" CommandName="Edit" Text="编辑"></asp:LinkButton>
								<asp:LinkButton runat="server" CommandName="Delete" Text="删除"></asp:LinkButton>
							</ItemTemplate>
							<EditItemTemplate>
								<asp:LinkButton runat="server" CommandName="EditOK" Text="确定"></asp:LinkButton>
								<asp:LinkButton runat="server" CommandName="EditCancel" Text="取消"></asp:LinkButton>
							</EditItemTemplate>
						</asp:TemplateColumn>
					</Columns>
				</asp:DataGrid>
			</asp:Panel>
		</form>
	</body>
</HTML>
