
<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.SimpleTReprotForm" validateRequest="false"%>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
	<HEAD>
		<meta name=vs_defaultClientScript content="JavaScript">
			<meta name=vs_targetSchema content="http://schemas.microsoft.com/intellisense/ie5">
			</HEAD>
	<body bottMargin="0" leftMargin="0" topMargin="10" rightMargin="0">
		<form id="Form1" method="post" runat="server">
			<cc1:TextButton style="Z-INDEX: 101; TEXT-ALIGN: center" Width="40px" id="BtnFinish" text="完成" runat="server"></cc1:TextButton>
			<asp:Panel Width="100%" Height="100%" CssClass="WebTabContentPanel" Style="OVERFLOW: hidden" ID="PnlGrid"
				runat="server">
				<DIV id="dglistInner" style="OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%">
					<asp:DataGrid Width="100%" CellPadding="2" BorderWidth="1px" AutoGenerateColumns="false" EnableViewState="True" ID="DgList"
						runat="server" Visible="True" BorderColor="#cccccc" Font-Size="X-Small" BorderStyle="None">
						<FooterStyle ForeColor="Black" BackColor="WhiteSmoke"></FooterStyle>
						<ItemStyle ForeColor="Black" BackColor="WhiteSmoke"></ItemStyle>
						<HeaderStyle  BackColor="LightGray"></HeaderStyle>
						<Columns>
							<asp:BoundColumn DataField="emp_id" ReadOnly="True" Visible="False"></asp:BoundColumn>
							<asp:BoundColumn DataField="etype_name" HeaderText="人员类型"></asp:BoundColumn>
								<asp:TemplateColumn HeaderText="姓名">
									<ItemTemplate>
										<cc1:TextButton BackColor="WhiteSmoke"  ID="Textbutton2" runat="server" Width="100%" CausesValidation="False" CommandName="Select"
                                            bcolor="white" ButtonClass="button" ClicentScript=""  NAME="Textbutton2" CssClass="button" Text='<%#Convert.ToString(DataBinder.Eval(Container, "DataItem.emp_name"))%>'></cc1:TextButton>
									</ItemTemplate>
								</asp:TemplateColumn>
							<asp:BoundColumn DataField="dept_name" HeaderText="单位"></asp:BoundColumn>
							<asp:BoundColumn DataField="sec_name" HeaderText="部门"></asp:BoundColumn>
						</Columns>
					</asp:DataGrid></DIV>
			</asp:Panel>
		</form>
	</body>
</HTML>
