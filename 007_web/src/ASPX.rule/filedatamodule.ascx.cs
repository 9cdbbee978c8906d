/*
 * Builds the fixed layout of a popup form for entering a file record: file name, file number,
 * issuing unit, receiving unit, a date split into year, month and day boxes, keywords and a file
 * upload, with confirm and cancel buttons, a date-select button and a calendar. ASP.NET calls
 * FrameworkInitialize, which runs __BuildControlTree to emit an outer table holding an iframe and
 * the PnlMain panel. __BuildControlPnlMain then calls each child builder in turn and appends the
 * controls between literal markup. Each builder creates one control, stores it in the field of the
 * same name and returns it. That shared field is what the parent appends next, so a builder must
 * run before its field is read.
 */
namespace ASPX.rule
{
using System;using System.Data;using System.Configuration;using System.Collections;using System.Web;using System.Web.Security;using System.Web.UI;using System.Web.UI.WebControls;using System.Web.UI.WebControls.WebParts;using System.Web.UI.HtmlControls;using Salary.Rule;using Salary.Web.Rule;using Salary.Web;using Salary.Common;  
/// <summary>
/// Adds only markup and control setup to FileDataModule. No click or selection handlers are
/// attached here for BtnOk, BtnCancel, BtnDateSelect or Calendar1, so any response to them is not
/// set up in this class.
/// </summary>
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute] 
public class filedatamodule_ascx : Salary.Web.Rule.FileDataModule
{
/// <summary>
/// Sets the static __initialized flag on the first instance. Later instances find it already true
/// and skip the assignment, and nothing else in this class reads it.
/// </summary>
public filedatamodule_ascx() {
if ((__initialized == false)) {
__initialized = true;}}
/// <summary>
/// Returning false tells the ASP.NET template control that handlers named like Page_Load are not
/// bound automatically by name. Any such handler has to be attached explicitly to run.
/// </summary>
protected override bool SupportAutoEvents {
get {
return false;}}

/// <summary>
/// Relative URLs that the control resolves use this directory, which is the full virtual path built
/// from "Rule". Changing the string moves every relative reference the control resolves.
/// </summary>
public override string TemplateSourceDirectory {
get {
return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Rule");}}

/// <summary>
/// Builds an iframe with the same 558x275 size, z-index 400 and hidden visibility as PnlMain, and
/// places it just before the panel in the same cell. If one element's size or position changes
/// without the other, the two stop covering the same area.
/// </summary>
private System.Web.UI.Control __BuildControlifr_DivParent() {
 System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
@__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("iframe");

this.ifr_DivParent = @__ctrl;
@__ctrl.ID = "ifr_DivParent";
@__ctrl.Attributes["style"] = "Z-INDEX: 400; VISIBILITY: hidden; POSITION: absolute; BACKGROUND-COLOR: transparen" +
"t";
@__ctrl.Attributes["marginWidth"] = "0";
@__ctrl.Attributes["marginHeight"] = "0";
// about:blank gives the frame an empty document, so it loads nothing over the network.
@__ctrl.Attributes["src"] = "about:blank";
@__ctrl.Attributes["frameBorder"] = "no";
@__ctrl.Attributes["noResize"] = "";
@__ctrl.Attributes["width"] = "558";
@__ctrl.Attributes["scrolling"] = "no";
@__ctrl.Attributes["height"] = "275";
return @__ctrl;
}

/// <summary>
/// First field in tab order. The order runs 1 file name, 2 file number, 3 issuing unit, 4 receiving
/// unit, 5 to 7 year, month and day, 8 keyword, then 10 on the date button. No control here takes
/// 9.
/// </summary>
private System.Web.UI.Control __BuildControlTxtFileName() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtFileName = @__ctrl;
@__ctrl.ID = "TxtFileName";
@__ctrl.Attributes["style"] = "Z-INDEX: 101; LEFT: 104px; POSITION: absolute; TOP: 75px";
@__ctrl.TabIndex = ((short)(1));
// Parsing with the invariant culture makes "197px" read the same whatever culture the server runs
// under.
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("197px", System.Globalization.CultureInfo.InvariantCulture);
return @__ctrl;
}

private System.Web.UI.Control __BuildControlTxtFileNum() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtFileNum = @__ctrl;
@__ctrl.ID = "TxtFileNum";
@__ctrl.Attributes["style"] = "Z-INDEX: 102; LEFT: 104px; POSITION: absolute; TOP: 110px";
@__ctrl.TabIndex = ((short)(2));
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("197px", System.Globalization.CultureInfo.InvariantCulture);
return @__ctrl;
}

/// <summary>
/// Title label with the caption "Add file information".
/// </summary>
private System.Web.UI.Control __BuildControlLblTitle() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.LblTitle = @__ctrl;
@__ctrl.ID = "LblTitle";
@__ctrl.Attributes["style"] = "Z-INDEX: 103; LEFT: 24px; POSITION: absolute; TOP: 24px";
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("320px", System.Globalization.CultureInfo.InvariantCulture);
// With view state off, any caption set in code on one request is not kept across a postback. It
// falls back to this literal unless code sets it again.
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TitleText";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

// A Label given a single literal child takes that text as its Text, so the caption shows as the
// label's content.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("新增文件信息"));
return @__ctrl;
}

/// <summary>
/// "File name:" label. Its top of 80px sits 5px below TxtFileName's 75px. Each label and box pair
/// keeps that 5px offset (115/110, 140/135, 180/175, 210/205, 245/240), so moving a box means
/// moving its label by the same amount.
/// </summary>
private System.Web.UI.Control __BuildControlLabel4() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label4 = @__ctrl;
@__ctrl.ID = "Label4";
@__ctrl.Attributes["style"] = "Z-INDEX: 104; LEFT: 32px; POSITION: absolute; TOP: 80px; TEXT-ALIGN: right";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("74px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyleRight";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("文件名："));
return @__ctrl;
}

/// <summary>
/// "File number:" label for TxtFileNum.
/// </summary>
private System.Web.UI.Control __BuildControlLabel5() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label5 = @__ctrl;
@__ctrl.ID = "Label5";
@__ctrl.Attributes["style"] = "Z-INDEX: 105; LEFT: 40px; POSITION: absolute; TOP: 115px; TEXT-ALIGN: right";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("64px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyleRight";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("文件号："));
return @__ctrl;
}

/// <summary>
/// "Issuing unit:" label for TxtFileDept.
/// </summary>
private System.Web.UI.Control __BuildControlLabel6() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label6 = @__ctrl;
@__ctrl.ID = "Label6";
@__ctrl.Attributes["style"] = "Z-INDEX: 106; LEFT: 28px; POSITION: absolute; TOP: 140px; TEXT-ALIGN: right";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("76px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyleRight";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("发文单位："));
return @__ctrl;
}

/// <summary>
/// "Receiving unit:" label for TxtAcptDept.
/// </summary>
private System.Web.UI.Control __BuildControlLabel7() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label7 = @__ctrl;
@__ctrl.ID = "Label7";
@__ctrl.Attributes["style"] = "Z-INDEX: 107; LEFT: 20px; POSITION: absolute; TOP: 180px; TEXT-ALIGN: right";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("85px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyleRight";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("接收单位："));
return @__ctrl;
}

/// <summary>
/// "File date:" label at the start of the year, month and day row.
/// </summary>
private System.Web.UI.Control __BuildControlLabel1() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label1 = @__ctrl;
@__ctrl.ID = "Label1";
@__ctrl.Attributes["style"] = "Z-INDEX: 108; LEFT: 24px; POSITION: absolute; TOP: 210px; TEXT-ALIGN: right";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("82px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyleRight";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("文件日期："));
return @__ctrl;
}

/// <summary>
/// Year box, 47px wide starting at 104px, so it ends at 151px, just left of the "year" label at
/// 160px.
/// </summary>
private System.Web.UI.Control __BuildControlTxtYear() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtYear = @__ctrl;
@__ctrl.ID = "TxtYear";
@__ctrl.Attributes["style"] = "Z-INDEX: 109; LEFT: 104px; POSITION: absolute; TOP: 205px";
@__ctrl.TabIndex = ((short)(5));
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("47px", System.Globalization.CultureInfo.InvariantCulture);
// Read-only boxes do not accept typed input. ASP.NET also ignores a posted value for a read-only
// TextBox, so a value written by client script will not reach Text on postback. The value has to
// be set by server code and is kept through view state.
@__ctrl.ReadOnly = true;
return @__ctrl;
}

/// <summary>
/// "Year" caption. The row runs TxtYear 104px, this label 160px, TxtMonth 176px, the month label
/// 216px, TxtDay 240px, the day label 280px, then BtnDateSelect 296px.
/// </summary>
private System.Web.UI.Control __BuildControlLabel2() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label2 = @__ctrl;
@__ctrl.ID = "Label2";
@__ctrl.Attributes["style"] = "Z-INDEX: 110; LEFT: 160px; POSITION: absolute; TOP: 210px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("17px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyle";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("年"));
return @__ctrl;
}

/// <summary>
/// Month box, read-only for the same reason as TxtYear, and tab index 6.
/// </summary>
private System.Web.UI.Control __BuildControlTxtMonth() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtMonth = @__ctrl;
@__ctrl.ID = "TxtMonth";
@__ctrl.Attributes["style"] = "Z-INDEX: 111; LEFT: 176px; POSITION: absolute; TOP: 205px";
@__ctrl.TabIndex = ((short)(6));
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.ReadOnly = true;
return @__ctrl;
}

/// <summary>
/// "Month" caption, only 8px wide, between TxtMonth (176px + 32px = 208px) and TxtDay at 240px.
/// </summary>
private System.Web.UI.Control __BuildControlLabel3() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label3 = @__ctrl;
@__ctrl.ID = "Label3";
@__ctrl.Attributes["style"] = "Z-INDEX: 112; LEFT: 216px; POSITION: absolute; TOP: 210px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("15px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("8px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.EnableViewState = false;
@__ctrl.CssClass = "TextStyle";

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("月"));
return @__ctrl;
}

/// <summary>
/// Confirm button of the TextButton type, placed at top 344px below the rule at 330px. Its caption
/// is added as a parsed literal child, so how that text renders depends on TextButton.
/// </summary>
private System.Web.UI.Control __BuildControlBtnOk() {
 global::Fetch.WebControls.TextButton @__ctrl;
@__ctrl = new global::Fetch.WebControls.TextButton();

this.BtnOk = @__ctrl;
@__ctrl.ID = "BtnOk";
@__ctrl.Attributes["style"] = "Z-INDEX: 113; LEFT: 160px; POSITION: absolute; TOP: 344px; TEXT-ALIGN: center";
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("确认"));
return @__ctrl;
}

/// <summary>
/// Cancel button on the same row as BtnOk, 84px wide at left 304px, leaving 60px between the two
/// buttons (160 + 84 = 244).
/// </summary>
private System.Web.UI.Control __BuildControlBtnCancel() {
 global::Fetch.WebControls.TextButton @__ctrl;
@__ctrl = new global::Fetch.WebControls.TextButton();

this.BtnCancel = @__ctrl;
@__ctrl.ID = "BtnCancel";
@__ctrl.Attributes["style"] = "Z-INDEX: 114; LEFT: 304px; POSITION: absolute; TOP: 344px; TEXT-ALIGN: center";
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("84px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取消"));
return @__ctrl;
}

/// <summary>
/// Issuing-unit box, tab index 3, 197px wide like the file name and number boxes, so the column's
/// right edge lines up at 301px.
/// </summary>
private System.Web.UI.Control __BuildControlTxtFileDept() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtFileDept = @__ctrl;
@__ctrl.ID = "TxtFileDept";
@__ctrl.Attributes["style"] = "Z-INDEX: 116; LEFT: 104px; POSITION: absolute; TOP: 135px";
@__ctrl.TabIndex = ((short)(3));
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("197px", System.Globalization.CultureInfo.InvariantCulture);
return @__ctrl;
}

/// <summary>
/// Day box, read-only like TxtYear and TxtMonth, so all three date parts can only be filled by
/// server code.
/// </summary>
private System.Web.UI.Control __BuildControlTxtDay() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtDay = @__ctrl;
@__ctrl.ID = "TxtDay";
@__ctrl.Attributes["style"] = "Z-INDEX: 117; LEFT: 240px; POSITION: absolute; TOP: 205px";
@__ctrl.TabIndex = ((short)(7));
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("32px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.ReadOnly = true;
return @__ctrl;
}

/// <summary>
/// "Day" caption. It keeps view state, unlike the earlier labels, because EnableViewState is left
/// at its default.
/// </summary>
private System.Web.UI.Control __BuildControlLabel8() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label8 = @__ctrl;
@__ctrl.ID = "Label8";
@__ctrl.Attributes["style"] = "Z-INDEX: 118; LEFT: 280px; POSITION: absolute; TOP: 210px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("22px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("16px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("日"));
return @__ctrl;
}

/// <summary>
/// Receiving-unit box, tab index 4. Its 40px gap below TxtFileDept (135px to 175px) is wider than
/// the 35px gap between the boxes above.
/// </summary>
private System.Web.UI.Control __BuildControlTxtAcptDept() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtAcptDept = @__ctrl;
@__ctrl.ID = "TxtAcptDept";
@__ctrl.Attributes["style"] = "Z-INDEX: 119; LEFT: 104px; POSITION: absolute; TOP: 175px";
@__ctrl.TabIndex = ((short)(4));
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("197px", System.Globalization.CultureInfo.InvariantCulture);
return @__ctrl;
}

/// <summary>
/// "Keyword:" label for TxtKeyWord.
/// </summary>
private System.Web.UI.Control __BuildControlLabel9() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label9 = @__ctrl;
@__ctrl.ID = "Label9";
@__ctrl.Attributes["style"] = "Z-INDEX: 120; LEFT: 56px; POSITION: absolute; TOP: 245px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("56px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("关键字："));
return @__ctrl;
}

/// <summary>
/// Keyword box, 168px wide so it ends at 272px, before the hint label at 280px.
/// </summary>
private System.Web.UI.Control __BuildControlTxtKeyWord() {
 System.Web.UI.WebControls.TextBox @__ctrl;
@__ctrl = new System.Web.UI.WebControls.TextBox();

this.TxtKeyWord = @__ctrl;
@__ctrl.ID = "TxtKeyWord";
@__ctrl.Attributes["style"] = "Z-INDEX: 121; LEFT: 104px; POSITION: absolute; TOP: 240px";
@__ctrl.TabIndex = ((short)(8));
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("168px", System.Globalization.CultureInfo.InvariantCulture);
return @__ctrl;
}

/// <summary>
/// Hint telling the user to separate several keywords with ",". Any splitting of the text is not
/// done in this class.
/// </summary>
private System.Web.UI.Control __BuildControlLabel10() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.Label10 = @__ctrl;
@__ctrl.ID = "Label10";
@__ctrl.Attributes["style"] = "Z-INDEX: 122; LEFT: 280px; POSITION: absolute; TOP: 245px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("4px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("120px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("（多词用\",\"分隔）"));
return @__ctrl;
}

/// <summary>
/// Date picker button with the caption "...", placed right after the day label on the date row.
/// Being a standard Button, a click submits the form to the server.
/// </summary>
private System.Web.UI.Control __BuildControlBtnDateSelect() {
 System.Web.UI.WebControls.Button @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Button();

this.BtnDateSelect = @__ctrl;
@__ctrl.ID = "BtnDateSelect";
@__ctrl.Attributes["style"] = "Z-INDEX: 124; LEFT: 296px; POSITION: absolute; TOP: 205px";
@__ctrl.TabIndex = ((short)(10));
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Text = "...";
return @__ctrl;
}

/// <summary>
/// Calendar at top 0 and left 300px inside the popup DIV. With Visible false the server does not
/// render it at all, so showing it needs server code to set Visible to true on a later request.
/// </summary>
private System.Web.UI.Control __BuildControlCalendar1() {
 System.Web.UI.WebControls.Calendar @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Calendar();

this.Calendar1 = @__ctrl;
@__ctrl.ID = "Calendar1";
@__ctrl.Attributes["style"] = "Z-INDEX: 125; LEFT: 300px; POSITION: absolute; TOP: 0px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("204px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("250px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Visible = false;
@__ctrl.BackColor = System.Drawing.Color.Gainsboro;
@__ctrl.ForeColor = System.Drawing.Color.Transparent;
return @__ctrl;
}

/// <summary>
/// File picker. Posted file content only reaches the server when the enclosing form uses
/// multipart/form-data encoding, which this control does not set.
/// </summary>
private System.Web.UI.Control __BuildControlInputFile() {
 System.Web.UI.HtmlControls.HtmlInputFile @__ctrl;
@__ctrl = new System.Web.UI.HtmlControls.HtmlInputFile();

this.InputFile = @__ctrl;
@__ctrl.ID = "InputFile";
@__ctrl.Attributes["style"] = "Z-INDEX: 126; LEFT: 104px; WIDTH: 224px; POSITION: absolute; TOP: 280px; HEIGHT: 2" +
"6px";
@__ctrl.Attributes["type"] = "file";
// Size sets the input's width in characters, but the inline style also fixes WIDTH at 224px.
@__ctrl.Size = 18;
return @__ctrl;
}

/// <summary>
/// "Upload file:" caption. It is appended after InputFile, although its left of 40px places it
/// before the picker on screen.
/// </summary>
private System.Web.UI.Control __BuildControlLblUpload() {
 System.Web.UI.WebControls.Label @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Label();

this.LblUpload = @__ctrl;
@__ctrl.ID = "LblUpload";
@__ctrl.Attributes["style"] = "Z-INDEX: 128; LEFT: 40px; POSITION: absolute; TOP: 285px";
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("24px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("80px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("上传文件："));
return @__ctrl;
}

/// <summary>
/// Popup container. Visible true means the server renders it, but CSS visibility hidden keeps it
/// unseen until its style changes in the browser. Calendar1 works differently: with Visible false
/// it is not sent to the browser at all.
/// </summary>
private System.Web.UI.Control __BuildControlPnlMain() {
 System.Web.UI.WebControls.Panel @__ctrl;
@__ctrl = new System.Web.UI.WebControls.Panel();

this.PnlMain = @__ctrl;
@__ctrl.ID = "PnlMain";
@__ctrl.Attributes["style"] = "DISPLAY: block; FONT-SIZE: 10pt; Z-INDEX: 400; VISIBILITY: hidden; POSITION: ab" +
"solute; BACKGROUND-COLOR: transparent";
@__ctrl.Visible = true;
@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("558px", System.Globalization.CultureInfo.InvariantCulture);
@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("275px", System.Globalization.CultureInfo.InvariantCulture);

 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

// Opens the popup DIV, which the literal at the end of this method closes. Its 141.18% height of
// the panel's 275px is about 388px, tall enough for the buttons at 344px. Its 98.92% width is
// about 552px of the panel's 558px.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV class=\"PopWin\" style=\"Z-INDEX: 400; WIDTH: 98.92%; POSITION: relati" +
"ve; HEIGHT: 141.18%\"\r\n\t\t\t\t\tMS_POSITIONING=\"GridLayout\">\r\n\t\t\t\t\t"));
// The builder has to run before the following line, because it is what assigns this.TxtFileName.
// Appending first would add a null field.
__BuildControlTxtFileName();
__parser.AddParsedSubObject(this.TxtFileName);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtFileNum();
__parser.AddParsedSubObject(this.TxtFileNum);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLblTitle();
__parser.AddParsedSubObject(this.LblTitle);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel4();
__parser.AddParsedSubObject(this.Label4);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel5();
__parser.AddParsedSubObject(this.Label5);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel6();
__parser.AddParsedSubObject(this.Label6);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel7();
__parser.AddParsedSubObject(this.Label7);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel1();
__parser.AddParsedSubObject(this.Label1);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtYear();
__parser.AddParsedSubObject(this.TxtYear);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel2();
__parser.AddParsedSubObject(this.Label2);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtMonth();
__parser.AddParsedSubObject(this.TxtMonth);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel3();
__parser.AddParsedSubObject(this.Label3);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlBtnOk();
__parser.AddParsedSubObject(this.BtnOk);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlBtnCancel();
__parser.AddParsedSubObject(this.BtnCancel);
// The horizontal rule at top 330px separates the input fields from the buttons at 344px.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<HR style=\"Z-INDEX: 115; LEFT: 24px; WIDTH: 92.11%; POSITION: absol" +
"ute; TOP: 330px; HEIGHT: 1px\"\r\n\t\t\t\t\t\twidth=\"92.11%\" color=\"darkgray\" SIZE=\"" +
"1\">\r\n\t\t\t\t\t"));
__BuildControlTxtFileDept();
__parser.AddParsedSubObject(this.TxtFileDept);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtDay();
__parser.AddParsedSubObject(this.TxtDay);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel8();
__parser.AddParsedSubObject(this.Label8);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtAcptDept();
__parser.AddParsedSubObject(this.TxtAcptDept);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel9();
__parser.AddParsedSubObject(this.Label9);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlTxtKeyWord();
__parser.AddParsedSubObject(this.TxtKeyWord);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLabel10();
__parser.AddParsedSubObject(this.Label10);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlBtnDateSelect();
__parser.AddParsedSubObject(this.BtnDateSelect);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
// No whitespace literal follows Calendar1, so it and InputFile are rendered next to each other.
// Their absolute positions keep the layout unaffected.
__BuildControlCalendar1();
__parser.AddParsedSubObject(this.Calendar1);
__BuildControlInputFile();
__parser.AddParsedSubObject(this.InputFile);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
__BuildControlLblUpload();
__parser.AddParsedSubObject(this.LblUpload);
// Closes the DIV opened at the start of this method. Every child appended above must sit between
// these two literals.
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t"));
return @__ctrl;
}

/// <summary>
/// Emits the root markup. It is a stylesheet link with a fixed root-relative path, which
/// TemplateSourceDirectory does not change, and a full-size table whose single cell holds the
/// iframe and then PnlMain.
/// </summary>
private void __BuildControlTree(System.Web.UI.Control __ctrl) {
 System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<LINK href=\"/salary.net/css/Common.css\" rel=\"stylesheet\">\r\n<table id=\"Tabl" +
"e1\" style=\"Z-INDEX: 101; LEFT: 0px; WIDTH: 100%; POSITION: absolute; TOP: 0px; " +
"HEIGHT: 100%\"\r\n\theight=\"100%\" width=\"100%\">\r\n\t<tr>\r\n\t\t<td>"));
__BuildControlifr_DivParent();
// The iframe is appended before the panel, so at the same z-index of 400 the panel renders on top
// of it.
__parser.AddParsedSubObject(this.ifr_DivParent);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
__BuildControlPnlMain();
__parser.AddParsedSubObject(this.PnlMain);
__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t</tr>\r\n</table>\r\n"));
}

/// <summary>
/// ASP.NET calls this while setting up the control, before its Init event. So every field is
/// assigned before any event code in the base type can use it.
/// </summary>
protected override void FrameworkInitialize() {
__BuildControlTree(this);
}

/// <summary>
/// Static, so it is shared by every instance in the application domain rather than reset per
/// request.
/// </summary>
private static bool __initialized = false;

}

}
