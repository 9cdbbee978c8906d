<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Purview.ScopeManagerForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="uc1" TagName="ExpressionEditor" Src="../Common/Expression/ExpressionEditor.ascx" %>
<%@ Register TagPrefix="uc1" TagName="FieldSelect2" Src="../Common/Field/FieldSelect2.ascx" %>
<HTML>
	<HEAD>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<span class="toolBarContainer">
				<cc1:ToolBarSeparation id="ToolBarSeparation1" runat="server"></cc1:ToolBarSeparation><cc1:ImageTextButton id="BtnSave" runat="server" Text="保存" CssClass="btnImgInToolBar"
					ImageUrl="/images/save.png" ToolTip="保存"></cc1:ImageTextButton><cc1:ImageButton id="BtnSaveAs" runat="server" CssClass="btnImgInToolBar"
					ImageUrl="/images/saveas.png" ToolTip="另存为"></cc1:ImageButton><cc1:ImageTextButton id="BtnNew" runat="server" CssClass="btnImgInToolBar"
					ImageUrl="/images/new.gif" ToolTip="另存为" Text="新建"></cc1:ImageTextButton><cc1:ImageTextButton id="BtnDelete" runat="server" CssClass="btnImgInToolBar"
					ImageUrl="/images/delete2.gif" ToolTip="另存为" Text="删除"></cc1:ImageTextButton><cc1:ToolBarSeparation id="ToolBarSeparation2" runat="server"></cc1:ToolBarSeparation><cc1:ImageTextButton id="BtnEtype" runat="server" CssClass="btnImgInToolBar"
					ImageUrl="/images/groupH16.png" ToolTip="设置适用的人员类型" Text="人员类型"></cc1:ImageTextButton><cc1:ToolBarSeparation id="ToolBarSeparation3" runat="server"></cc1:ToolBarSeparation><cc1:ImageTextButton id="BtnScopeList" runat="server" CssClass="btnImgInToolBar"
					ImageUrl="/images/export.gif" ToolTip="范围列表" Text="范围列表"></cc1:ImageTextButton><cc1:ToolBarSeparation id="ToolBarSeparation4" runat="server"></cc1:ToolBarSeparation>
			</span>
			<TABLE>
				<TR>
					<TD><asp:TextBox id="TxtName" runat="server" style="Z-INDEX: 108; LEFT: 85px; POSITION: absolute; TOP: 2px"
							Font-Size="10pt" Text='<%# _Scope.Name %>'></asp:TextBox><asp:TextBox id="TxtDesc" runat="server" style="Z-INDEX: 109; LEFT: 85px; POSITION: absolute; TOP: 28px"
							Width="327px" Text='<%# _Scope.Desc %>'></asp:TextBox><cc1:TextButton id="BtnExpression" runat="server" style="Z-INDEX: 110; LEFT: 85px; POSITION: absolute; TOP: 56px; TEXT-ALIGN: left"
							CssClass="buttonU" Width="326px" CssFile="/css/button.css" Text='<%# translater.Translate(_Scope.Expression.Exp) %>'></cc1:TextButton></TD>
				</TR>
				<TR>
					<TD><cc1:WebTab id="WebTab1" runat="server" Width="100%" nowrap="true" Height="22px">
							<cc1:WebTabItem id="WebTabItem1" runat="server" Text="变量定义" Font-Size="10pt"></cc1:WebTabItem>
							<cc1:WebTabItem id="WebTabItem2" runat="server" Text="项目控制" Font-Size="10pt"></cc1:WebTabItem>
							<cc1:WebTabItem id="WebTabItem3" runat="server" Text="方法权限" Font-Size="10pt"></cc1:WebTabItem>
						</cc1:WebTab></TD>
				</TR>
				<tr>
					<td style="PADDING-RIGHT: 3px; PADDING-LEFT: 3px; PADDING-BOTTOM: 3px; PADDING-TOP: 0px"><asp:Panel id="PnlFieldPurview" runat="server" CssClass="WebTabContentPanel" Width="100%" Height="100%"
							Visible="False">标题： 
<asp:DropDownList id="DdlFieldDesc" runat="server" Width="160px" AutoPostBack="True"></asp:DropDownList>名称： 
<asp:DropDownList id="DdlFieldName" runat="server" Width="100px" AutoPostBack="True"></asp:DropDownList>人员类型： 
<asp:DropDownList id="DdlEtype" runat="server" Width="140px" AutoPostBack="True"></asp:DropDownList>
<asp:DataGrid id="DgFieldPurview" runat="server" CssClass="TableStyle" Width="100%" UseAccessibleHeader="True"
								CellPadding="2" BorderWidth="0px" AutoGenerateColumns="False">
								<SelectedItemStyle CssClass="SelectItem"></SelectedItemStyle>
								<EditItemStyle Font-Size="10pt"></EditItemStyle>
								<ItemStyle CssClass="TableItem"></ItemStyle>
								<HeaderStyle CssClass="TableHeader"></HeaderStyle>
								<Columns>
									<asp:TemplateColumn HeaderText="人员类型">
										<HeaderStyle CssClass="TableHeader"></HeaderStyle>
										<ItemStyle CssClass="TableItem"></ItemStyle>
										<ItemTemplate>
											<asp:Label Width="100%" id="Label4" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Etype.Name") %>'>
											</asp:Label>
										</ItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn HeaderText="项目名称">
										<HeaderStyle CssClass="TableHeader"></HeaderStyle>
										<ItemStyle CssClass="TableItem"></ItemStyle>
										<ItemTemplate>
											<asp:Label Width="100%" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.FieldDesc") %>'>
											</asp:Label>
										</ItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn>
										<HeaderStyle Width="150px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle Width="150px" CssClass="TableItem"></ItemStyle>
										<HeaderTemplate>
											读权限
											<cc1:TextButton id="Textbutton1" runat="server" style="margin-top:3px;FONT-WEIGHT: normal;Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: 'Wingdings 3';font-size:14pt;height:22px; TEXT-ALIGN: center"
												Text="i" CssClass="buttonInTableHeader" Width="40px" CssFile="/css/button.css" CommandName="SetAllRead">i</cc1:TextButton>
										</HeaderTemplate>
										<ItemTemplate>
											<cc1:TextButton id="TextButton12" runat="server" CssClass="button" Width="100%" CssFile="/css/button.css"
												CommandName="Edit" Text='<%# DataBinder.Eval(Container, "DataItem.Read.Name") %>'>
											</cc1:TextButton>
										</ItemTemplate>
										<EditItemTemplate>
											<asp:DropDownList id="Dropdownlist2" runat="server" Width="100%" DataValueField="ID" DataTextField="Name"
												DataSource='<%# _Purviews %>' SelectedValue='<%# DataBinder.Eval(Container, "DataItem.ReadID") %>'>
											</asp:DropDownList>
										</EditItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn HeaderText="">
										<HeaderStyle Width="150px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle Width="150px" CssClass="TableItem"></ItemStyle>
										<HeaderTemplate>
											写权限
											<cc1:TextButton id="Textbutton7" runat="server" style="margin-top:3px;FONT-WEIGHT: normal;Z-INDEX: 110; LEFT: 85px; FONT-FAMILY: 'Wingdings 3';font-size:14pt;height:22px; TEXT-ALIGN: center"
												Text="i" CssClass="buttonInTableHeader" Width="40px" CssFile="/css/button.css" CommandName="SetAllWrite">i</cc1:TextButton>
										</HeaderTemplate>
										<ItemTemplate>
											<cc1:TextButton id="Textbutton13" runat="server" CommandName="Edit" CssClass="button" Width="100%"
												CssFile="/css/button.css" Text='<%# DataBinder.Eval(Container, "DataItem.Write.Name") %>'>
											</cc1:TextButton>
										</ItemTemplate>
										<EditItemTemplate>
											<asp:DropDownList id="Dropdownlist3" runat="server" Width="100%" DataTextField="Name" DataValueField="ID"
												SelectedValue='<%# DataBinder.Eval(Container, "DataItem.WriteID") %>' DataSource='<%# _Purviews %>'>
											</asp:DropDownList>
										</EditItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn>
										<HeaderStyle Width="60px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle HorizontalAlign="Center" Width="60px" CssClass="TableItem" VerticalAlign="Middle"></ItemStyle>
										<HeaderTemplate>
										</HeaderTemplate>
										<ItemTemplate>
											<cc1:TextButton id="Textbutton8" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="	" Width="100%" ClientScript="if(!window.confirm('确实要清除吗？'))return">3</cc1:TextButton>
										</ItemTemplate>
										<EditItemTemplate>
											<cc1:TextButton id="Textbutton9" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="EditOK">P</cc1:TextButton>
											<cc1:TextButton id="Textbutton10" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="EditCancel">O</cc1:TextButton>
										</EditItemTemplate>
									</asp:TemplateColumn>
								</Columns>
							</asp:DataGrid></asp:Panel>
						<asp:Panel id="PnlRule" runat="server" style="POSITION: relative" CssClass="WebTabContentPanel"
							Width="100%" Height="100%" Visible="False" MS_POSITIONING="GridLayout">
							<asp:DataGrid id="DgObject" runat="server" style="Z-INDEX: 101; LEFT: 3px; POSITION: absolute; TOP: 3px"
								Width="100%" UseAccessibleHeader="True" CellPadding="2" BorderWidth="0px" AutoGenerateColumns="False"
								CellSpacing="0">
								<SelectedItemStyle CssClass="SelectItem"></SelectedItemStyle>
								<EditItemStyle Font-Size="10pt"></EditItemStyle>
								<ItemStyle></ItemStyle>
								<HeaderStyle CssClass="TableHeader"></HeaderStyle>
							</asp:DataGrid>
						</asp:Panel><asp:Panel id="PnlVariable" runat="server" CssClass="WebTabContentPanel" Width="100%" Height="100%"
							Visible="True">变量总数不得多于4个<BR>
<asp:DataGrid id="DgVariable" runat="server" CssClass="TableStyle" Width="100%" Visible="True" UseAccessibleHeader="True"
								CellPadding="2" BorderWidth="0px" AutoGenerateColumns="False" CellSpacing="0">
								<SelectedItemStyle CssClass="SelectItem"></SelectedItemStyle>
								<EditItemStyle Font-Size="10pt"></EditItemStyle>
								<ItemStyle CssClass="TableItem"></ItemStyle>
								<HeaderStyle CssClass="TableHeader"></HeaderStyle>
								<Columns>
									<asp:TemplateColumn HeaderText="Session变量">
										<HeaderStyle Width="130px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle Width="130px" CssClass="TableItem"></ItemStyle>
										<ItemTemplate>
											<asp:Label id="Label1" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Name") %>'>
											</asp:Label>
										</ItemTemplate>
										<EditItemTemplate>
											<asp:TextBox id="TextBox3" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Name") %>'>
											</asp:TextBox>
										</EditItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn HeaderText="变量名称">
										<HeaderStyle CssClass="TableHeader"></HeaderStyle>
										<ItemStyle CssClass="TableItem"></ItemStyle>
										<ItemTemplate>
											<asp:Label id="Label2" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Desc") %>'>
											</asp:Label>
										</ItemTemplate>
										<EditItemTemplate>
											<asp:TextBox id="TextBox4" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.Desc") %>'>
											</asp:TextBox>
										</EditItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn HeaderText="变量类型">
										<HeaderStyle Width="80px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle Width="80px" CssClass="TableItem"></ItemStyle>
										<ItemTemplate>
											<asp:Label id="Label3" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.DataType.FullNameInZH") %>'>
											</asp:Label>
										</ItemTemplate>
										<EditItemTemplate>
											<asp:DropDownList id="DropDownList1" runat="server" DataValueField="Shortname" DataTextField="FullNameInZH"
												SelectedValue='<%# DataBinder.Eval(Container, "DataItem.DataType.ShortName") %>' DataSource='<%# Salary.Common.Field.SupportedTypeCollection.List %>'>
											</asp:DropDownList>
										</EditItemTemplate>
									</asp:TemplateColumn>
									<asp:TemplateColumn>
										<HeaderStyle Width="60px" CssClass="TableHeader"></HeaderStyle>
										<ItemStyle Width="60px" HorizontalAlign="Center" CssClass="TableItem"></ItemStyle>
										<HeaderTemplate>
											<cc1:TextButton id="TextButton6" runat="server" style="TEXT-ALIGN: center" ToolTip="增加变量" Width="100%"
												CommandName="Add" CssClass="buttonInTableHeader">+</cc1:TextButton>
										</HeaderTemplate>
										<ItemTemplate>
											<cc1:TextButton id="Textbutton4" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="Edit">#</cc1:TextButton>
											<cc1:TextButton id="Textbutton5" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="Delete" ClientScript="if(!window.confirm('确实要删除吗？'))return">3</cc1:TextButton>
										</ItemTemplate>
										<EditItemTemplate>
											<cc1:TextButton id="TextButton2" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="EditOK">P</cc1:TextButton>
											<cc1:TextButton id="Textbutton3" runat="server" style="FONT-SIZE: 12pt; Z-INDEX: 104; FONT-FAMILY: 'Wingdings 2'; TEXT-ALIGN: center"
												CssClass="button" Height="22px" CommandName="EditCancel">O</cc1:TextButton>
										</EditItemTemplate>
									</asp:TemplateColumn>
								</Columns>
							</asp:DataGrid></asp:Panel></td>
				</tr>
				<tr height="5">
					<td></td>
				</tr>
			</TABLE>
			<FONT face="宋体">
				<cc1:ModalDialog id="ModalDialog1" runat="server" Visible="False" Url="/Common/Etype/"></cc1:ModalDialog><uc1:ExpressionEditor id="ExpressionEditor1" runat="server" Visible="False" ZIndex="400"></uc1:ExpressionEditor><uc1:FieldSelect2 id="FieldSelect21" runat="server" Visible="False" ZIndex="402"></uc1:FieldSelect2></FONT>
		</form>
	</body>
</HTML>
