<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Special.LANLEFEN.XZBTDeptEditForm" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<html>
<head><title>享受补贴的单位</title></head>
<body>
<form id="Form1" method="post" runat="server">
<cc1:ImageTextButton id="BtnReturn" runat="server" Text="返回"></cc1:ImageTextButton>
<cc1:ToolBarSeparation id="Toolbarseparation1" runat="server"></cc1:ToolBarSeparation>
<cc1:ToolBarSeparation id="ToolBarSeparation2" runat="server"></cc1:ToolBarSeparation>
<p>补贴种类：<asp:Label id="lbname" runat="server"></asp:Label></p>
<p><asp:TextBox id="tbDeptNameOrID" runat="server"></asp:TextBox>
<asp:DropDownList id="ddlistNameAndID" runat="server"><asp:ListItem Value="DeptName">单位名称</asp:ListItem><asp:ListItem Value="DeptID">单位ID</asp:ListItem></asp:DropDownList>
<asp:Button id="BtnSearch" runat="server" Text="查找"></asp:Button></p>
<p>其他补贴种类的单位（<asp:Label id="lbcout1" runat="server"></asp:Label>）<br><asp:ListBox id="lbAllDepts" runat="server" AutoPostBack="True" Rows="8"></asp:ListBox></p>
<p>未设置的单位（<asp:Label id="lbcout3" runat="server"></asp:Label>）<br><asp:ListBox id="lbNosetDepts" runat="server" AutoPostBack="True" Rows="8"></asp:ListBox></p>
<p><asp:Button id="Button1" runat="server" Text="移入"></asp:Button> <asp:Button id="Button2" runat="server" Text="移出"></asp:Button></p>
<p>享受本补贴的单位（<asp:Label id="lbcout2" runat="server"></asp:Label>）<br><asp:ListBox id="lbDepts" runat="server" AutoPostBack="True" Rows="8"></asp:ListBox></p>
</form>
</body>
</html>
