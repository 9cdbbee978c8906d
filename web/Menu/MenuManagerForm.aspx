<%@ Page language="c#" Codebehind="MenuManagerForm.aspx.cs" AutoEventWireup="false" Inherits="Salary.Web.Menu.MenuManagerForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="cc2" Namespace="Fetch.WebControls.WebMenu" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="uc1" TagName="MenuItemModule" Src="MenuItemModule.ascx" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>菜单管理</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<table height="100%" width="100%" cellpadding="0" cellspacing="0" border="0">
				<tr height="30">
					<td style="BORDER-BOTTOM: 2px ridge" valign="bottom" class="TitleText">
						&nbsp;菜单管理
					</td>
				</tr>
				<tr>
					<td>
						<cc1:TreeView id="TreeView1" style="Z-INDEX:101;LEFT:0px;OVERFLOW:auto;PADDING-TOP:10px;POSITION:relative;TOP:0px" runat="server" BackColor="WhiteSmoke" TextField="Title" KeyField="MenuId" Height="100%" Width="100%">
							<cc2:WebMenu id="PopMenu" runat="server" CssVisible="False" CssFile="/css/c1menus_OfficeXP.css" ZIndex="800" Visible="True" Width="100px" Top="0" Left="0" EnableViewState="False">
								<cc2:WebMenuItem id="WebMenuItemModi" runat="server" ClientScript="Fetch_TreeView_Edit(TreeView1_Command);" Text="修改"></cc2:WebMenuItem>
								<cc2:WebMenuItem id="Webmenuitem1" runat="server" ClientScript="TreeView1_Command.value='Add';Form1.submit();" Text="增加">
									<cc2:WebMenu id="Webmenu1" runat="server" CssVisible="False" CssFile="/css/c1menus_OfficeXP.css" ZIndex="800" Visible="True" Width="120px" Top="0" Left="0" EnableViewState="False">
										<cc2:WebMenuItem id="Webmenuitem3" runat="server" ClientScript="TreeView1_Command.value='AddPre';Form1.submit()" Text="前一个"></cc2:WebMenuItem>
										<cc2:WebMenuItem id="Webmenuitem4" runat="server" ClientScript="TreeView1_Command.value='AddNext';Form1.submit()" Text="后一个"></cc2:WebMenuItem>
										<cc2:WebMenuItem id="Webmenuitem5" runat="server" ClientScript="TreeView1_Command.value='Add';Form1.submit()" Text="下级菜单"></cc2:WebMenuItem>
									</cc2:WebMenu>
								</cc2:WebMenuItem>
								<cc2:WebMenuItem id="Webmenuitem2" runat="server" ClientScript=" Fetch_TreeView_Remove(TreeView1_Command);" Text="删除">
									<cc2:WebMenu id="Webmenu2" runat="server" CssVisible="False" CssFile="/css/c1menus_OfficeXP.css" ZIndex="800" Visible="True" Width="190px" Top="0" Left="0" EnableViewState="False">
										<cc2:WebMenuItem id="Webmenuitem6" runat="server" ClientScript=" Fetch_TreeView_RemoveTotal(TreeView1_Command);" Text="所有下级菜单"></cc2:WebMenuItem>
										<cc2:WebMenuItem id="Webmenuitem7" runat="server" ClientScript=" Fetch_TreeView_RemoveSelf(TreeView1_Command);" Text="删除并提升下级菜单"></cc2:WebMenuItem>
										<cc2:WebMenuItem id="Webmenuitem8" runat="server" ClientScript=" Fetch_TreeView_Remove(TreeView1_Command);" Text="删除"></cc2:WebMenuItem>
									</cc2:WebMenu>
								</cc2:WebMenuItem>
							</cc2:WebMenu>
						</cc1:TreeView>
					</td>
				</tr>
			</table>
			<uc1:MenuItemModule id="MenuItemModule1" runat="server" ZIndex="400" Visible="False"></uc1:MenuItemModule>
		</form>
	</body>
</HTML>
