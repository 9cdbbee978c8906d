<%@ Page language="c#" Inherits="ASPX.special.lanlefen.xjparamdata" AutoEventWireup="false" validateRequest="false" enableViewStateMac="true"%>
<%@ Register TagPrefix="uc1" Namespace="ASPX.common.time" Assembly="Salary.Web" %>
<%@ Register TagPrefix="cc1" Namespace="Fetch.WebControls" Assembly="Fetch.WebControls" %>
<HTML xmlns:o>
	<head>
		<title>cell</title>
		<script language="javascript" type="text/javascript">document.oncontextmenu = function () { event.returnValue = false; };</script>
		<meta content="Microsoft Visual Studio 7.0" name="GENERATOR">
		<meta content="C#" name="CODE_LANGUAGE">
		<meta content="JavaScript" name="vs_defaultClientScript">
		<meta content="http://schemas.microsoft.com/intellisense/ie5" name="vs_targetSchema">
		<script language="javascript" type="text/javascript" src="../../aspnet_client/Fetch/master.js"></script>		
		<style>
		BODY	{	FONT-SIZE: 10pt; BORDER-TOP-WIDTH: 0px; BORDER-LEFT-WIDTH: 0px; BORDER-BOTTOM-WIDTH: 0px; BORDER-RIGHT-WIDTH: 0px; cursor:default}
		</style>
		<link href="../../aspnet_client/Fetch/fetch.ie.css" type="text/css" rel="stylesheet">
		<script language="javascript" type="text/javascript" src="./XJParamData.js"></script>
   		<script language="javascript" for="window" event="onload">
   			if (window.name.toUpperCase() != "CONTENT" )
				setWinTitle('特发新假参数录入');
			else if (window.frameElement == null) 
				document.body.setAttribute("_background","/images/bg.jpg");
			else
				document.body.setAttribute("_background","");
   		
			onloadPage();	
		</script>
	</head>
	<body background="">
		<form id="Form1" method="post" runat="server">
		<div id="pnlKeyToolbar" style="Z-INDEX:999;LEFT:0px;width:100%;HEIGHT:100%" style="PADDING: 3px; POSITION: relative; BACKGROUND-COLOR:#3399FF" >
			 <table height="22px">
				<tr>
					<td class="toolbarmiddle"><SPAN id="Span1" style="POSITION: relative"><cc1:toolbarseparation id="ToolBarSeparation1" runat="server"></cc1:toolbarseparation><cc1:imagetextbutton id="BtnSave" runat="server" tooltip="保存" clientscript="sendXml();" visible="False"
								enabled="False" imageurl="/images/save.png" text="保存" cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:imagebutton id="BtnSaveAs" runat="server" tooltip="另存为" visible="False" enabled="False" imageurl="/images/saveas.png"
								cssclass="btnImgInToolBar"></cc1:imagebutton><cc1:imagetextbutton id="BtnNew" runat="server" visible="False" enabled="False" imageurl="/images/new.gif"
								text="新建" cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:imagetextbutton id="BtnDelete" runat="server" visible="False" enabled="False" imageurl="/images/delete2.gif"
								text="删除" cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:toolbarseparation id="ToolBarSeparation3" runat="server"></cc1:toolbarseparation><cc1:imagetextbutton id="btnDefine" runat="server" visible="False" enabled="False" imageurl="/images/hammer.gif"
								text="表定义" cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:toolbarseparation id="ToolBarSeparation2" runat="server"></cc1:toolbarseparation><cc1:imagetextbutton id="Imagetextbutton1" runat="server" imageurl="/images/excel1.gif" text="导出和打印电子表"
								cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:imagetextbutton id="Imagetextbutton2" runat="server" visible="False" enabled="False" imageurl="/images/excel.gif"
								text="导入电子表" cssclass="btnImgInToolBar" clientscript="if(!readexcel())return;sendXml();"></cc1:imagetextbutton><cc1:imagetextbutton id="ItbReturn" runat="server" imageurl="/images/export.gif" text="返回"
								cssclass="btnImgInToolBar"></cc1:imagetextbutton><cc1:toolbarseparation id="Toolbarseparation4" runat="server"></cc1:toolbarseparation>
					<cc1:textbutton id="btnExport" runat="server" Text="版本" cssclass="btnImgInToolBar" visible="False" enabled="False">导出</cc1:textbutton></SPAN><INPUT id="TxtNamedId" type="hidden" name="TxtNamedId" runat="server">
				<INPUT id="TxtParamId" type="hidden" name="TxtParamId" runat="server"><INPUT id="TxtXml" type="hidden" name="TxtXml" runat="server">
					</td>
					<td ></td>
				</TR>
			</TABLE>
		</div>
		<table id="table3" style="POSITION: relative" width="100%">
			<TR>
				<td class="toolbarmiddle"><asp:label id="Label1" runat="server" CssClass="TitleText"></asp:label></td>
			</TR>
		</table>
		<TABLE id="Table" style="POSITION: relative; BORDER-COLLAPSE:collapse" cellSpacing="0" 
				cellPadding="0" border="0" height="100%">
			<tr>
				<td id="store" style="BORDER-STYLE: none" colSpan="2">
					<TABLE cellSpacing="0" cellPadding="0" border="0" width="100%" height="100%">
						<tr style="HEIGHT: 22px">
							<td width="50%" style="BORDER-TOP-STYLE: Inset; BORDER-LEFT-STYLE: Inset;BORDER-RIGHT-STYLE:Inset"><span id="spnNamedTitle" class="title"><b>● 业务类</b></span></td>
							<td style="BORDER-TOP-STYLE: Inset; BORDER-RIGHT-STYLE: Inset">
								<SPAN class="title">布局名：</SPAN>&nbsp;&nbsp;
								<select id="slParamId" name="location" onclick="reDrawCellForPageLoad()" style="WIDTH: 200px">								
								</select>																
							</td>
						</tr>
						<tr>
							<td colspan="2">
								<uc1:timemodule_ascx id="TimeModule1" runat="server" visible="False" top="0px" left="0px"></uc1:timemodule_ascx>
							</td>
						</tr>
						<TR>
							<td colspan="2" style="BORDER-TOP-STYLE:Inset;BORDER-BOTTOM-STYLE:Inset"><label id="Label2" ><STRONG>●说明文件： </STRONG></label></td>
						</TR>
						<TR>
							<TD colspan="2" vAlign="top">
								<div style="OVERFLOW: hidden; WIDTH: 100%; HEIGHT: 100%">
									<asp:Table id="TblKeyTitle" runat="server" BorderWidth="0px" CellPadding="0" CellSpacing="0" Width="100%" Height="100%"></asp:Table></div>
									</td>
									<td style="BORDER-TOP-STYLE: none; BORDER-RIGHT-STYLE: none; BORDER-LEFT-STYLE: none; BORDER-BOTTOM-STYLE: none">
										<div id="PnlDataTitle" style="OVERFLOW: hidden; HEIGHT: 100%"><asp:Table id="TblDataTitle" runat="server" BorderWidth="0px" CellPadding="0" CellSpacing="0"></asp:Table>
								</div>
							</td>
						</TR>
						<TR>
							<TD vAlign="top">
								<div id="PnlKey" style="WIDTH: 100%; HEIGHT: 100%; OVERFLOW: hidden"><asp:Table id="TblKey" runat="server" BorderWidth="0px" CellPadding="0" CellSpacing="0"></asp:Table></div>
									</td>
									<td vAlign="top" colSpan="2" rowSpan="2">
										<div id="PnlData" style="OVERFLOW: scroll" onscroll="PnlKey.scrollTop=this.scrollTop;PnlDataTitle.scrollLeft=this.scrollLeft;showInputObj();"><asp:Table id="TblData" runat="server" dataSrc="#Data" onclick="keyenterEnable=true;setFocus();" BorderWidth="0px" CellPadding="0" CellSpacing="0"></asp:Table>
								</div>
							</td>
						</TR>
					</TABLE>
							<XML id="DataIsland" ondatasetcomplete="onloadTable();"><asp:Literal id="DataIsland" runat="server" EnableViewState="True"></asp:Literal>
							</XML>
							<script language="vbscript" src="../aspnet_client/Fetch/format.vbs"></script>
						</td>
					</tr>
				</TABLE>
		</form>
	</body>
</HTML>
