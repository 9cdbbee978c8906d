/*
 * Builds the control tree of a page that lists people in a grid under a finish button.
 * FrameworkInitialize points the page at a shared string resource and then calls
 * __BuildControlTree, which adds a leading literal block, the form and a closing literal to the
 * page. The form nests the button and a panel, the panel wraps the DataGrid, and the numbered
 * builder methods fill in the grid's styles and five columns. Each builder stores its new control
 * in a field or inherited member before returning, and the caller adds that member to its parent.
 * The constructor loads the string resource and dependency list and sets a static flag, so later
 * instances skip that step.
 */
namespace ASPX.special.tfgz
{
	using System;
	using System.Collections;
	using Salary.Web.Special.TFGZ;
	using Salary.DataModi;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Fetch.WebControls;
	using System.Drawing;
	
	/// <summary>
	/// Implementing IRequiresSessionState gives each request to this page read and write access to
	/// session state.
	/// </summary>
	[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
	public class xzzztypeselect_aspx : Salary.Web.Special.TFGZ.XZZZTypeSelect, System.Web.SessionState.IRequiresSessionState
	{
		private global::System.Web.UI.WebControls.TableItemStyle @__control2;
		private global::System.Web.UI.WebControls.TableItemStyle @__control3;
		private global::System.Web.UI.WebControls.TableItemStyle @__control4;
		private global::System.Web.UI.WebControls.BoundColumn @__control6;
		private global::System.Web.UI.WebControls.BoundColumn @__control7;
		private global::Fetch.WebControls.TextButton @__control10;
		private global::System.Web.UI.WebControls.TemplateColumn @__control8;
		private global::System.Web.UI.WebControls.BoundColumn @__control11;
		private global::System.Web.UI.WebControls.BoundColumn @__control12;
		private global::System.Web.UI.WebControls.DataGridColumnCollection @__control5;
		protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Assigns the new button to the inherited BtnFinish member, so that member and the
		/// rendered control are the same instance, then returns it; "完成" means finish.
		/// </summary>
		private global::System.Web.UI.Control __BuildControlBtnFinish()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			

																					BtnFinish = @__ctrl;
																				
			@__ctrl.ID = "BtnFinish";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "Z-INDEX: 101; TEXT-ALIGN: center");
			// InvariantCulture makes "40px" parse the same way whatever culture the server uses.
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("40px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Text = "完成";
			return @__ctrl;
		}
		
		/// <summary>
		/// The three style builders receive the grid's own FooterStyle, ItemStyle and HeaderStyle
		/// objects and only set colours on them; they create nothing and return nothing.
		/// </summary>
		private void __BuildControl__control2(System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{
			@__ctrl.ForeColor = System.Drawing.Color.Black; 
			@__ctrl.BackColor = System.Drawing.Color.WhiteSmoke; 
		}

		private void __BuildControl__control3(System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{
			@__ctrl.ForeColor = System.Drawing.Color.Black; 
			@__ctrl.BackColor = System.Drawing.Color.WhiteSmoke; 
		}

		private void __BuildControl__control4(System.Web.UI.WebControls.TableItemStyle @__ctrl)
		{
			@__ctrl.BackColor = System.Drawing.Color.LightGray; 
		}

		/// <summary>
		/// The emp_id column is not rendered but stays in the column list and takes cell index 0 in
		/// every row.
		/// </summary>
		private void __BuildControl__control6()
		{
			global::System.Web.UI.WebControls.BoundColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
			

												__control6 = @__ctrl;
											
			@__ctrl.Visible = false;
			@__ctrl.DataField = "emp_id";
			@__ctrl.ReadOnly = true;
		}
		
		private void __BuildControl__control7()
		{
			global::System.Web.UI.WebControls.BoundColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
			

												__control7 = @__ctrl;
											
			@__ctrl.DataField = "etype_name";
			@__ctrl.HeaderText = "人员类型";
		}
		
		/// <summary>
		/// Builds the button for one row's name cell; CommandName "Select" makes a click raise the
		/// grid's ItemCommand and mark that row as selected.
		/// </summary>
		private System.Web.UI.Control __BuildControl__control10()
		{
			global::Fetch.WebControls.TextButton @__ctrl;
			@__ctrl = new global::Fetch.WebControls.TextButton();
			

																					__control10 = @__ctrl;
																				
			@__ctrl.ID = "Textbutton2";
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
			// With CausesValidation off, a click in the grid does not run page validators first.
			@__ctrl.CausesValidation = false;
			@__ctrl.CommandName = "Select";
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("bcolor", "white");
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ButtonClass", "button");
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ClicentScript", "");
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("NAME", "Textbutton2");
			@__ctrl.CssClass = "button";
			// The button's text is left empty here and is filled in later by __DataBind__control10
			// when its row is data-bound.
			@__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control10);
			return @__ctrl;
		}
		
		/// <summary>
		/// BindingContainer is the DataGridItem that holds the template, and Eval reads emp_name
		/// from that row's data item; Convert.ToString turns a null value into an empty string.
		/// </summary>
		public void __DataBind__control10(object sender, System.EventArgs e)
		{
			global::System.Web.UI.WebControls.DataGridItem Container;
			global::Fetch.WebControls.TextButton target = (global::Fetch.WebControls.TextButton)(sender);

			Container = (global::System.Web.UI.WebControls.DataGridItem)(((global::System.Web.UI.Control)(target)).BindingContainer);
			target.Text = System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container, "DataItem.emp_name"));
		}
		
		/// <summary>
		/// Acts as the item template, so it runs once for each row, and every run builds a new
		/// button and overwrites __control10. With three rows, the field ends up holding the third
		/// row's button.
		/// </summary>
		private void __BuildControl__control9(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
							
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t"));
							
					__BuildControl__control10();
					__parser.AddParsedSubObject(__control10);
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
						}

		private void __BuildControl__control8()
		{
			global::System.Web.UI.WebControls.TemplateColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.TemplateColumn();
			

													__control8 = @__ctrl;
												
			@__ctrl.HeaderText = "姓名";
			// CompiledTemplateBuilder wraps __BuildControl__control9 so the grid can instantiate
			// the template once for each item.
			@__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
		}
		
		private void __BuildControl__control11()
		{
			global::System.Web.UI.WebControls.BoundColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
			

												__control11 = @__ctrl;
											
			@__ctrl.DataField = "dept_name";
			@__ctrl.HeaderText = "单位";
		}
		
		private void __BuildControl__control12()
		{
			global::System.Web.UI.WebControls.BoundColumn @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.BoundColumn();
			

												__control12 = @__ctrl;
											
			@__ctrl.DataField = "sec_name";
			@__ctrl.HeaderText = "部门";
		}
		
		/// <summary>
		/// Column order sets cell indexes: emp_id 0, etype_name 1, the name template 2, dept_name
		/// 3, sec_name 4. A handler reading Cells[0] of a clicked row gets emp_id, so inserting a
		/// column shifts every later index.
		/// </summary>
		private void __BuildControl__control5(System.Web.UI.WebControls.DataGridColumnCollection @__ctrl)
		{
			
					__BuildControl__control6();
					@__ctrl.Add(__control6);
				
			
					__BuildControl__control7();
					@__ctrl.Add(__control7);
				
			
					__BuildControl__control8();
					@__ctrl.Add(__control8);
				
			
					__BuildControl__control11();
					@__ctrl.Add(__control11);
				
			
					__BuildControl__control12();
					@__ctrl.Add(__control12);
				
		}
		
		/// <summary>
		/// AutoGenerateColumns is false, so only the five declared columns appear even if the data
		/// source carries more fields.
		/// </summary>
		private global::System.Web.UI.Control __BuildControlDgList()
		{
			global::System.Web.UI.WebControls.DataGrid @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.DataGrid();
			

																					DgList = @__ctrl;
																				
			@__ctrl.ID = "DgList";
			@__ctrl.Visible = true;
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.CellPadding = 2;
			@__ctrl.BorderWidth = System.Web.UI.WebControls.Unit.Parse("1px", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.AutoGenerateColumns = false;
			// View state keeps the rows across a postback, so a Select click can be matched to its
			// row without binding the data again.
			@__ctrl.EnableViewState = true;
			@__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
			@__ctrl.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			@__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Parse("X-Small", System.Globalization.CultureInfo.InvariantCulture);
			
					this.__BuildControl__control2(@__ctrl.FooterStyle);
				
			
					this.__BuildControl__control3(@__ctrl.ItemStyle);
				
			
					this.__BuildControl__control4(@__ctrl.HeaderStyle);
				
			
					this.__BuildControl__control5(@__ctrl.Columns);
				
			return @__ctrl;
		}
		
		/// <summary>
		/// The panel hides overflow while the inner DIV scrolls, so a long grid scrolls inside the
		/// panel instead of stretching the page.
		/// </summary>
		private global::System.Web.UI.Control __BuildControlPnlGrid()
		{
			global::System.Web.UI.WebControls.Panel @__ctrl;
			@__ctrl = new global::System.Web.UI.WebControls.Panel();
			

															PnlGrid = @__ctrl;
														
			@__ctrl.ID = "PnlGrid";
			@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", System.Globalization.CultureInfo.InvariantCulture);
			((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "OVERFLOW: hidden");
			@__ctrl.CssClass = "WebTabContentPanel";
			
					System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<DIV id=\"dglistInner\" style=\"OVERFLOW: auto; WIDTH: 100%; HEIGHT: 100%\">\r\n\t\t\t\t\t"));
							
					// The builder must run before the add, because it is what assigns DgList.
					this.__BuildControlDgList();
					__parser.AddParsedSubObject(DgList);
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</DIV>\r\n\t\t\t"));
						
			return @__ctrl;
		}
		
		/// <summary>
		/// The form posts back to the page; its table puts the button in a 25px first row and the
		/// grid panel in a second row that fills the rest of the height.
		/// </summary>
		private global::System.Web.UI.Control __BuildControlForm1()
		{
			global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
			@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
			

													Form1 = @__ctrl;
												
			@__ctrl.ID = "Form1";
			@__ctrl.Method = "post";
			
					System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t<table style=\"PADDING: 10px\" border=\"0\" height=\"100%\" width=\"100%\"><tr height=\"25px\"><td>\r\n\t\t\t"));
							
					this.__BuildControlBtnFinish();
					__parser.AddParsedSubObject(BtnFinish);
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t</tr><tr><td>\r\n\t\t\t"));
							
					this.__BuildControlPnlGrid();
					__parser.AddParsedSubObject(PnlGrid);
				
							__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr></table>\r\n\t\t"));
						
			return @__ctrl;
		}
		
		/// <summary>
		/// The opening literal is a slice of the string resource that FrameworkInitialize
		/// registers, taken from offset 0 with length 449. The closing literal ends the body and
		/// html elements.
		/// </summary>
		private void __BuildControlTree(System.Web.UI.Control __ctrl)
		{
			System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
			
					__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 449, false));
					
			this.__BuildControlForm1();
			__parser.AddParsedSubObject(Form1);
			__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
		}
		
		/// <summary>
		/// The resource pointer must be set before the tree is built, because the first literal in
		/// __BuildControlTree reads from it. EnableViewStateMac makes ASP.NET add a MAC to view
		/// state and check it on postback.
		/// </summary>
		protected override void FrameworkInitialize()
		{
			
				base.SetStringResourcePointer(__stringResource, 449);
				this.__BuildControlTree(this);
				base.FileDependencies = __fileDependencies;
				base.EnableViewStateMac = true;
			
		}
		
		/// <summary>
		/// ASP.NET uses this constant to tie view state to this page type.
		/// </summary>
		public override int GetTypeHashCode()
		{
			return 1962184766;
		}
		
		/// <summary>
		/// Returning false stops ASP.NET from wiring Page_Load-style handlers by name, so handlers
		/// have to be attached explicitly.
		/// </summary>
		protected override bool SupportAutoEvents
		{
			get 
			{
				return false;
			}
		}
		/// <summary>
		/// Relative URLs in the page resolve against the Special/TFGZ virtual directory.
		/// </summary>
		public override string TemplateSourceDirectory
		{
			get 
			{
				return WebApp.Web.Compilation.Runtime.RuntimeUtils.GetFullVirtualPath("Special/TFGZ");
			}
		}
		
		/// <summary>
		/// These statics are shared by every instance of the page type.
		/// </summary>
		private static bool __initialized = false;
		private static object __stringResource;
		private static global::System.Collections.ArrayList __fileDependencies;
		public xzzztypeselect_aspx()
		{
			// Only the first instance reads the resource and builds the list of files the page
			// depends on; later instances reuse both.
			if ((__initialized == false))
			{
				__stringResource = WebApp.Web.Compilation.Runtime.CompiledControlManager.ReadStringResource(typeof(global::ASPX.special.tfgz.xzzztypeselect_aspx), 3771, 282);
				global::System.Collections.ArrayList dependencies = new global::System.Collections.ArrayList();
				dependencies.Add("E:\\代码环境\\省\\省统一打包环境(20)\\workcode\\gongzi\\devuser\\Salary.net\\Salary.net\\web\\Special\\TFGZ\\XZZZTypeSelect.aspx");
				__fileDependencies = dependencies;
				__initialized = true;
			}
			// ScriptTimeout is measured in seconds, and this line runs on every construction, not
			// only the first.
			base.Server.ScriptTimeout = 30000000;
		}
	}
}
