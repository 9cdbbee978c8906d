<%@ Page language="c#" Codebehind="TMakerForm.aspx.cs" AutoEventWireup="false" Inherits="Salary.Web.Rule.TMakerForm" %>
<%@ Register TagPrefix="uc1" TagName="BackgroundTaskMonitor" Src="../../Common/BackgroundTaskMonitor.ascx" %>
<%@ Import Namespace="System"%>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Panel id="Panel1" runat="server">
				<P><asp:Button id="Button1" runat="server" Text="按下本按钮，开始建造T表，可能需要一段时间，请耐心等待"></asp:Button></P>
			</asp:Panel>
			<asp:Panel id="Panel2" runat="server" Visible="False">
				<TABLE style="WIDTH: 100%; HEIGHT: 100%">
					<TR>
						<TD vAlign="middle" align="center">
							<uc1:BackgroundTaskMonitor id="BackgroundTaskMonitor1" runat="server"></uc1:BackgroundTaskMonitor></TD>
					</TR>
				</TABLE>
			</asp:Panel>
			<asp:Panel id="Panel3" runat="server" Visible="False">
				<asp:Button id="Button2" runat="server" Text="点击下载T表文件"></asp:Button>
			</asp:Panel>
		</form>
	</body>
</HTML>
