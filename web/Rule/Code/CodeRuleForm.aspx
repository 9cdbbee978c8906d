<%@ Page Language="C#" AutoEventWireup="false" Inherits="Salary.Web.Rule.Code.CodeRuleForm" %>
<%@ Register TagPrefix="fetch" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<%@ Register TagPrefix="rule" Namespace="ASPX.rule" Assembly="Salary.Web" %>
<%@ Register TagPrefix="line" Namespace="ASPX.rule.line" Assembly="Salary.Web" %>
<%@ Register TagPrefix="time" Namespace="ASPX.common.time" Assembly="Salary.Web" %>
<%@ Register TagPrefix="field" Namespace="ASPX.common.field" Assembly="Salary.Web" %>
<%@ Register TagPrefix="exp" Namespace="ASPX.common.expression" Assembly="Salary.Web" %>
<html>
<head><title>代码计算方法</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Panel id="Panel1" runat="server">
<fetch:ImageTextButton id="BtnSave" runat="server" Text="保存" />
<fetch:ImageTextButton id="BtnSaveAs" runat="server" Text="另存" />
<fetch:ToolBarSeparation id="ToolBarSeparation1" runat="server" />
<fetch:ImageTextButton id="BtnNew" runat="server" Text="新建" />
<fetch:ImageTextButton id="BtnDelete" runat="server" Text="删除" />
<fetch:ToolBarSeparation id="ToolBarSeparation2" runat="server" />
<fetch:ImageTextButton id="BtnRuleData" runat="server" Text="计算方法" />
<fetch:ImageTextButton id="BtnEtype" runat="server" Text="人员类型" />
<fetch:ToolBarSeparation id="ToolBarSeparation3" runat="server" />
<fetch:TextButton id="btnExport" runat="server" Text="导出" />
<fetch:TextButton id="TextButton1" runat="server" Visible="False" />
</asp:Panel>
计算方法：<asp:Label id="LblRuleName" runat="server" Text='<%# _Code.Rule.RuleName %>' />
<time:timemodule_ascx id="TimeModule1" runat="server" />
<asp:Panel id="Panel2" runat="server">
名称：<asp:TextBox id="TxtCodeName" runat="server" />
类名：<asp:TextBox id="TxtClass" runat="server" />
程序集：<asp:TextBox id="TxtDll" runat="server" />
参数：<asp:TextBox id="TxtParameters" runat="server" />
<asp:TextBox id="TextBox1" runat="server" Visible="False" />
<fetch:TextButton id="BtnCondition" runat="server" Text='<%# "运行条件：" + translater.Translate(_Code.Condition.Exp) %>' />
</asp:Panel>
<fetch:WebTab id="WebTab1" runat="server">
<fetch:WebTabItem id="WebTabItem1" runat="server" Text="读写项目" />
<fetch:WebTabItem id="Webtabitem2" runat="server" Text="引用计算方法" />
<fetch:WebTabItem id="Webtabitem4" runat="server" Visible="False" />
<fetch:WebTabItem id="Webtabitem5" runat="server" Visible="False" />
<fetch:WebTabItem id="Webtabitem6" runat="server" Visible="False" />
</fetch:WebTab>
<asp:Panel id="Panel3" runat="server">
<asp:Panel id="PnlField" runat="server">
<fetch:TextButton id="BtnAddReadField" runat="server" Text="增加读取项目" />
<asp:DataGrid id="DgRead" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="FieldName" HeaderText="读取项目" />
<asp:BoundColumn DataField="FieldDesc" HeaderText="说明" />
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<fetch:TextButton id="BtnAddWriteField" runat="server" Text="增加输出项目" />
<asp:DataGrid id="DgWrite" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="FieldName" HeaderText="输出项目" />
<asp:BoundColumn DataField="FieldDesc" HeaderText="说明" />
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="PnlRule" runat="server" Visible="False">
<asp:Repeater id="RptRules" runat="server">
<ItemTemplate>
<div><%# DataBinder.Eval(Container.DataItem, "RuleName") %>
<asp:LinkButton runat="server" CommandName="Select" Text="更换" />
<asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></div>
</ItemTemplate>
<FooterTemplate><asp:LinkButton runat="server" CommandName="Add" Text="增加引用的计算方法" /></FooterTemplate>
</asp:Repeater>
</asp:Panel>
</asp:Panel>
<rule:ruledatamodule_ascx id="RuleDataModule1" runat="server" Visible="False" />
<line:rulelistmodule_ascx id="RuleListModule1" runat="server" Visible="False" />
<field:fieldselect2_ascx id="FieldSelect21" runat="server" Visible="False" />
<exp:expressioneditor_ascx id="ExpressionEditor1" runat="server" Visible="False" />
<fetch:ModalDialog id="ModalDialog1" runat="server" Visible="False" />
</form>
</body>
</html>
