<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.DataModi.SecManagerForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="menu" Namespace="Fetch.WebControls.WebMenu" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="dm" Namespace="ASPX.datamodi" Assembly="Salary.Web" %>
<HTML>
	<HEAD><title>科室管理</title></HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			单位：<cc1:TextButton id="BtnDept" runat="server"></cc1:TextButton>
			<cc1:TextButton id="BtnAdd" runat="server">增加科室</cc1:TextButton>
			<cc1:TextButton id="TextButton1" runat="server">返回单位管理</cc1:TextButton>
			<cc1:TreeView id="TreeView1" runat="server" KeyField="sec_id" TextField="sec_name">
				<menu:WebMenu id="PopMenu" runat="server" EnableViewState="False" ZIndex="800">
					<menu:WebMenuItem id="WebMenuItemModi" runat="server" Text="基本信息" ClientScript="TreeView1_Command.value='BaseInfo';Form1.submit();"></menu:WebMenuItem>
					<menu:WebMenuItem id="Webmenuitem3" runat="server" Text="增加下级科室" ClientScript="TreeView1_Command.value='AddSection';Form1.submit();"></menu:WebMenuItem>
					<menu:WebMenuItem id="Webmenuitem4" runat="server" MenuItemStyle="Split"></menu:WebMenuItem>
					<menu:WebMenuItem id="Webmenuitem5" runat="server" Text="删除" ClientScript="if(!window.confirm('是否确认删除该科室？'))return;TreeView1_Command.value='Remove';Form1.submit();"></menu:WebMenuItem>
				</menu:WebMenu>
			</cc1:TreeView>
			<dm:singleformcovermodule_ascx id="SingleFormCoverModule1" runat="server" ZIndex="400" Visible="False"></dm:singleformcovermodule_ascx>
		</form>
	</body>
</HTML>
