<%@ Page language="c#" Codebehind="ParamListForm.aspx.cs" AutoEventWireup="false" Inherits="Salary.Web.Purview.ParamListForm" %>
<%@ Register TagPrefix="Fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Import namespace="System.Data"%>
<%@ Import namespace="Fetch.WebControls"%>
<HTML>
	<HEAD>
	</HEAD>
	<body MS_POSITIONING="GridLayout">
		<form id="Form1" method="post" runat="server">
			<table Height="100%" CellSpacing="0" CellPadding="0" width="100%" border="0">
				<tr>
					<td style="PADDING-LEFT: 10px" align="left" height="30">
						<asp:Label id="Labelxx" style="Z-INDEX: 1003" runat="server" CssClass="TextStyle" Width="111px" Height="8px">按参数类型查看：</asp:Label>
						<asp:DropDownList id="ddlCategory" style="Z-INDEX: 1003" runat="server" Width="240px" AutoPostBack="True">
							<asp:ListItem Value="全部">全部</asp:ListItem>
						</asp:DropDownList></td>
					<td style="PADDING-RIGHT: 10px" align="right">
						<Fetch:TextButton id="TextButton3" style="Z-INDEX: 102;" runat="server" Width="50px">新增</Fetch:TextButton></td>
				</tr>
				<tr>
					<td colspan="2">
						<DIV id="GridDiv" class="ScrollAbleDiv" style="WIDTH: 100%; HEIGHT: 100%">
							<DIV style="OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%">
								<asp:datagrid id="dgParams" style="Z-INDEX: 101;" useaccessibleheader="true" CellPadding="2" BorderWidth="0px"
									Width="100%" runat="server" AutoGenerateColumns="False">
									<SelectedItemStyle CssClass="SelectItem"></SelectedItemStyle>
									<EditItemStyle Font-Size="10pt"></EditItemStyle>
									<ItemStyle CssClass="TableItem"></ItemStyle>
									<HeaderStyle CssClass="TableHeader"></HeaderStyle>
									<Columns>
										<asp:BoundColumn DataField="ID" HeaderText="ID">
											<HeaderStyle CssClass="TableHeader"></HeaderStyle>
											<ItemStyle Width="30px" CssClass="TableItem"></ItemStyle>
										</asp:BoundColumn>
										<asp:TemplateColumn HeaderText="参数表名称">
											<HeaderStyle CssClass="TableHeader"></HeaderStyle>
											<ItemStyle CssClass="TableItem"></ItemStyle>
											<ItemTemplate>
												<fetch:TextButton id="TextButton1" runat="server" BackColor="WhiteSmoke" Width="100%" CommandName="Select"
													CssFile="/css/button.css" CssClass="button" Text='<%# Convert.ToString(DataBinder.Eval(Container,"DataItem.Name")) %>'>
												</fetch:TextButton>
											</ItemTemplate>
										</asp:TemplateColumn>
										<asp:BoundColumn DataField="Category" HeaderText="参数类型">
											<HeaderStyle CssClass="TableHeader"></HeaderStyle>
											<ItemStyle Width="150px" CssClass="TableItem"></ItemStyle>
										</asp:BoundColumn>
										<asp:TemplateColumn>
											<ItemStyle Width="29px" CssClass="TableItem"></ItemStyle>
											<ItemTemplate>
												<fetch:TextButton id="Textbutton2" style="Z-INDEX: 104;FONT-FAMILY: 'WebDings';FONT-SIZE: 12pt;Height: 24px;text-align: center"
													runat="server" ToolTip="表定义" Width="27px" BackColor="WhiteSmoke" CommandName="Define" CssClass="button2">@</fetch:TextButton>
											</ItemTemplate>
										</asp:TemplateColumn>
										<asp:TemplateColumn>
											<ItemStyle Width="29px" CssClass="TableItem"></ItemStyle>
											<ItemTemplate>
												<fetch:TextButton id="Textbutton12" style="Z-INDEX: 104;FONT-FAMILY: 'Wingdings 2';FONT-SIZE: 12pt;Height: 24px;text-align: center"
													runat="server" ToolTip="删除" Width="27px" BackColor="WhiteSmoke" CommandName="Delete" ClientScript="if(!window.confirm('确实要删除吗？'))return"
													CssClass="button2">3</fetch:TextButton>
											</ItemTemplate>
										</asp:TemplateColumn>
									</Columns>
								</asp:datagrid></DIV>
						</DIV>
					</td>
				</tr>
			</table>
			<Fetch:MODALDIALOG id="ModalDialog1" runat="server" visible="False"></Fetch:MODALDIALOG>
		</form>
	</body>
</HTML>
