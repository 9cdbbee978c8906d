<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Rule.Param.ParamDiv" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="param" Namespace="ASPX.rule.param" Assembly="Salary.Web" %>
<%@ Register TagPrefix="exp" Namespace="ASPX.common.expression" Assembly="Salary.Web" %>
<html>
<head><title>参数表标题</title></head>
<body>
<form id="Form1" method="post" runat="server">
<fetch:ImageTextButton id="BtnSave" runat="server" Text="保存" />
<fetch:ImageButton id="BtnSaveAs" runat="server" Text="另存" />
<fetch:ToolBarSeparation id="ToolBarSeparation1" runat="server" />
<fetch:ImageTextButton id="BtnNew" runat="server" Text="新建" />
<fetch:ImageTextButton id="BtnDelete" runat="server" Text="删除" />
<fetch:ToolBarSeparation id="ToolBarSeparation2" runat="server" />
<fetch:ImageTextButton id="BtnDivList" runat="server" Text="标题列表" />
<fetch:ToolBarSeparation id="ToolBarSeparation3" runat="server" />
<asp:Label id="LblDiv" runat="server" />
名称：<asp:TextBox id="TbDivName" runat="server" />
<asp:TextBox id="Tb" runat="server" Visible="False" />
刻度类型：<asp:DropDownList id="DdDivType" runat="server">
<asp:ListItem Value="c">字符</asp:ListItem><asp:ListItem Value="n">整数</asp:ListItem>
<asp:ListItem Value="a">金额</asp:ListItem><asp:ListItem Value="d">日期</asp:ListItem>
</asp:DropDownList>
输入类型：<asp:DropDownList id="DdInpourParamType" runat="server">
<asp:ListItem Value="c">字符</asp:ListItem><asp:ListItem Value="n">整数</asp:ListItem>
<asp:ListItem Value="a">金额</asp:ListItem><asp:ListItem Value="d">日期</asp:ListItem>
</asp:DropDownList>
匹配条件：<fetch:TextButton id="BtnExpression" runat="server" />
<input type="hidden" id="GridScroll" runat="server" value="0" />
<asp:Panel id="GridDiv" runat="server">
<asp:DataGrid id="DgScale" runat="server" AutoGenerateColumns="False" ShowFooter="True">
<Columns>
<asp:TemplateColumn HeaderText="值">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Value") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="TxtValue" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Value") %>' /></EditItemTemplate>
<FooterTemplate><asp:LinkButton runat="server" CommandName="Add" Text="增加刻度" /></FooterTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="显示">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Disp") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="TxtDisp" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Disp") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="参数1">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ExpressionValue1") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="TxtParam1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ExpressionValue1") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn HeaderText="参数2">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ExpressionValue2") %></ItemTemplate>
<EditItemTemplate><asp:TextBox id="TxtParam2" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ExpressionValue2") %>' /></EditItemTemplate>
</asp:TemplateColumn>
<asp:TemplateColumn>
<ItemTemplate>
<asp:LinkButton runat="server" CommandName="Edit" Text="修改" />
<asp:LinkButton runat="server" CommandName="Insert" Text="插入" />
<asp:LinkButton runat="server" CommandName="Delete" Text="删除" />
<asp:LinkButton runat="server" CommandName="MovePre" Text="上移" />
<asp:LinkButton runat="server" CommandName="MoveNext" Text="下移" />
</ItemTemplate>
<EditItemTemplate>
<asp:LinkButton runat="server" CommandName="EditItemOK" Text="确定" />
<asp:LinkButton runat="server" CommandName="EditItemCancel" Text="取消" />
</EditItemTemplate>
</asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</asp:Panel>
<param:paramdivmodule_ascx id="ParamDivModule1" runat="server" Visible="False" />
<param:paramdivlistmodule_ascx id="ParamDivListModule1" runat="server" Visible="False" />
<exp:expressioneditor_ascx id="ExpressionEditor1" runat="server" Visible="False" />
</form>
</body>
</html>
