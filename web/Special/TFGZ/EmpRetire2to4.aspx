<%@ Page language="c#" AutoEventWireup="false" Inherits="Salary.Web.Special.TFGZ.EmpRetire2to4" %>
<html>
	<body>
		<form id="Form1" method="post" runat="server">
			<table style="FONT-SIZE: 10pt">
				<tr><td>人员编号</td><td><asp:TextBox id="TextBox1" runat="server"></asp:TextBox></td></tr>
				<tr><td>姓名</td><td><asp:TextBox id="Textbox2" runat="server"></asp:TextBox></td></tr>
				<tr><td>出生年月日</td><td><asp:TextBox id="Textbox3" runat="server"></asp:TextBox></td></tr>
				<tr><td>离退休时职级</td><td><asp:TextBox id="Textbox4" runat="server"></asp:TextBox></td></tr>
				<tr><td>参加工作时间</td><td><asp:TextBox id="Textbox5" runat="server"></asp:TextBox></td></tr>
				<tr><td>批准离退时间</td><td><asp:TextBox id="Textbox6" runat="server"></asp:TextBox></td></tr>
				<tr><td>职务工资</td><td><asp:TextBox id="Textbox7" runat="server"></asp:TextBox></td></tr>
				<tr><td>活工资比例</td><td><asp:TextBox id="Textbox8" runat="server"></asp:TextBox></td></tr>
				<tr><td>教龄津贴</td><td><asp:TextBox id="Textbox9" runat="server"></asp:TextBox></td></tr>
				<tr><td>活工资</td><td><asp:TextBox id="Textbox10" runat="server"></asp:TextBox></td></tr>
				<tr><td>计发比例</td><td><asp:TextBox id="Textbox11" runat="server"></asp:TextBox></td></tr>
				<tr><td>工龄工资</td><td><asp:TextBox id="Textbox12" runat="server"></asp:TextBox></td></tr>
				<tr><td>基本离退休费</td><td><asp:TextBox id="Textbox13" runat="server"></asp:TextBox></td></tr>
				<tr><td>生活物价性补贴</td><td><asp:TextBox id="Textbox14" runat="server"></asp:TextBox></td></tr>
				<tr><td>职务岗位津贴</td><td><asp:TextBox id="Textbox15" runat="server"></asp:TextBox></td></tr>
				<tr><td>交通费</td><td><asp:TextBox id="Textbox16" runat="server"></asp:TextBox></td></tr>
				<tr><td>护理费</td><td><asp:TextBox id="Textbox17" runat="server"></asp:TextBox></td></tr>
				<tr><td>其它费</td><td><asp:TextBox id="Textbox18" runat="server"></asp:TextBox></td></tr>
				<tr><td>护龄津贴</td><td><asp:TextBox id="Textbox19" runat="server"></asp:TextBox></td></tr>
				<tr><td>职务工资档次</td><td><asp:TextBox id="Textbox21" runat="server"></asp:TextBox></td></tr>
				<tr><td>地区差</td><td><asp:TextBox id="Textbox22" runat="server"></asp:TextBox></td></tr>
			</table>
			<asp:Button id="Button1" runat="server" Text="计算并转为离退休人员"></asp:Button>
		</form>
	</body>
</html>
