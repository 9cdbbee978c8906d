<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Purview.PurviewListForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<HTML>
	<HEAD><title>权限列表</title></HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<cc1:TextButton id="TextButton3" runat="server" Text="新建权限"></cc1:TextButton>
			<asp:DataGrid id="dgPurviews" runat="server" AutoGenerateColumns="False" CssClass="TableStyle" Width="100%">
				<Columns>
					<asp:BoundColumn DataField="ID" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="Name" HeaderText="权限"></asp:BoundColumn>
					<asp:BoundColumn DataField="Desc" HeaderText="说明"></asp:BoundColumn>
					<asp:ButtonColumn Text="编辑" CommandName="Select"></asp:ButtonColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
