/*
 * Builds the data-check panel of a feedback page and turns row cells into display text plus
 * DataTable filter expressions. GetDataTranslate and GetExtDataTranslate share one pattern: load
 * an enum onto the field lazily, resolve proxy enums through a sibling field, then build text and
 * a filter in `Select` syntax with quoted strings and #-delimited dates. ReDrawCheck and DrawCheck
 * open `feedback.FeedbackData.AccessCon` and read header text from the first `SysInfo` row. They
 * call DrawCheck_* helpers chosen by FeedbackType, render the panel to HTML for PutInnerHTML, and
 * then close the connection. DrawCheck_doubtful reads `matchdata` and `feedback.EmpInfo`, emitting
 * buttons that call client-side script functions.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Jordao.MasterPages;
using Microsoft.ApplicationBlocks.UIProcess;
using Salary.Common;
using Salary.Common.Etype;
using Salary.Common.Field;
using Salary.Common.Enum;
using Salary.Common.Time;
using Salary.Common.Context;
using Salary.DataAccess;
using Salary.DataConfig;
using Salary.DataConfig.Field;
using Salary.Feedback;
using Salary.Purview;
using Salary.Rule;
using Fetch.DatabaseAccess;
using Fetch.Common;
using Fetch.Report;


namespace Salary.Web.Feedback
{
	public partial class SanctionFormBehind:System.Web.UI.Page
	{
        /// <summary>
        /// Returns through `trans` the display text for cell `col` of `row` and through `filter` an
        /// expression that reselects matching rows. `_field[col]` must describe column index `col`
        /// of the row, because the cell is read by position.
        /// </summary>
        private void GetDataTranslate(Salary.DataConfig.Field.Field[] _field, DataRow row, int col, Context context, DataSet Match, out string trans, out string filter)
		{
			trans="";
			filter="";
			TimeScope timeScope=new TimeScope(context);
			object value=row[col];
			// A null cell gets empty text and an "is null" filter, so no enum lookup or type cast
			// is attempted.
			if(value is DBNull)
			{
				trans="";
				filter=((DataField)_field[col]).FieldName + " is null";
			}
			else
			{
				string transss=value.ToString();
				// Loads the enum once and stores it on the field object, so later calls for the
				// same field reuse it.
				if(_field[col].EnumID!=0&&_field[col].Enum==null)
				{
					_field[col].Enum=Salary.Common.Enum.EnumDataAccess.GetEnumByID(_field[col].EnumID, context);
				}
				if(((DataField)_field[col]).FieldName=="etype_id")
				{
					// The cast needs the cell to hold a boxed int. When no etype is found, the
					// text stays the raw value and the filter stays empty.
					EtypeData etype=EtypeHelper.GetEtypeData((int)value);
					if(etype!=null)
					{
						transss=etype.Name;
						filter="etype_id = " + value;
					}
				}
				else if(((DataField)_field[col]).FieldName=="dept_id")
				{
					// The department lookup structure is rebuilt on every call that reaches a
					// dept_id column.
					DeptFixDS dept=DeptFixDS.GenerateDeptFixDS(timeScope, context);
					int realdeptid=(int)value;
					if(Match!=null)
					{
						// Remaps the department only when exactly one Match row exists and its
						// dept_id_match is positive. For example, dept_id 12 mapped to 40 shows
						// the name of 40 and filters "dept_id = 40", while a mapped value of 0
						// keeps 12.
						DataRow[] rmatch= Match.Tables["Dept"].Select("dept_id=" + value);
						if(rmatch.Length==1)
						{
							realdeptid=(int)rmatch[0]["dept_id_match"];
							if(realdeptid<=0)
								realdeptid=(int)value;
						}
					}
					transss=dept.GetNameByID(realdeptid);
					filter="dept_id = " + realdeptid;
				}
				else
				{
					Salary.Common.Enum.Enum enumer=_field[col].Enum;
					filter="";
					// A proxy enum needs a key taken from the sibling field whose FieldName equals
					// EnumField. The filter then starts with that sibling's condition, and
					// `enumer` stays null unless SetProxyKey succeeds.
					if(_field[col].Enum!=null&&_field[col].Enum is ProxyEnum)
					{
						enumer=null;
						for(int i=0;i<_field.Length;i++)
						{
							if(_field[i]!=null && _field[col].EnumField ==((DataField)_field[i]).FieldName)
							{
								string proxyKey=row[i].ToString();
								// If the key is rejected, the loop stops with `enumer` null and
								// `filter` empty, so the plain type-based branch below builds the
								// result.
								if(!((ProxyEnum)_field[col].Enum).SetProxyKey(proxyKey, context))
									break;
								filter=((DataField)_field[i]).FieldName + "=";
								if(((DataField)_field[i]).DataType==SupportedType.String)
								{
									filter=filter + "'" + proxyKey + "'";
								}
								else if(((DataField)_field[i]).DataType==SupportedType.DateTime)
								{
									filter=filter + "#" + Fetch.Common.DateFormat.Format((DateTime)row[i],"yyyy-MM-dd") + "#";
								}
								else
								{
									filter=filter + proxyKey;
								}
								enumer=_field[col].Enum;
								break;
							}
						}
					}
					if(enumer!=null)
					{
						// An empty result from GetByKey is treated as "no such item" for the
						// trimmed value.
						string itemvalue=enumer.GetByKey(value.ToString().Trim());
						// With no enum item, the trimmed raw value becomes the text and the filter
						// is rebuilt from scratch, dropping any proxy prefix.
						if(itemvalue=="")
						{
							transss=value.ToString().Trim();
							filter=((DataField)_field[col]).FieldName + "=";
							if(((DataField)_field[col]).DataType==SupportedType.String)
							{
								filter=filter +"'" + transss + "'";
							}
							else if(((DataField)_field[col]).DataType==SupportedType.DateTime)
							{
								filter=filter +"#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
							}
							else
							{
								filter=filter +transss;
							}
						}
						else
						{
							transss=itemvalue;
							// Joins the proxy condition and this column's condition. For example,
							// a string proxy field "p" with key "A" and int value 3 gives "p='A'
							// and col=3".
							if(filter!="")
								filter=filter + " and ";
							filter=filter + ((DataField)_field[col]).FieldName + "=";
							if(((DataField)_field[col]).DataType==SupportedType.String)
							{
								filter=filter +"'" + value + "'";
							}
							else if(((DataField)_field[col]).DataType==SupportedType.DateTime)
							{
								filter=filter +"#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
							}
							else
							{
								filter=filter + value;
							}
						}
					}
					else
					{
						filter=((DataField)_field[col]).FieldName ;
						if(((DataField)_field[col]).DataType==SupportedType.DateTime)
						{
							if(value.ToString()!="")
							{
								// Formats the value's text into a dated year-month-day pattern for
								// display, while the filter uses the yyyy-MM-dd form that `Select`
								// reads between # marks.
								transss=Fetch.Common.DateFormat.Format(Fetch.Common.DateFormat.Format(value.ToString()),"yyyy年MM月dd日");
								filter=filter + "=#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
							}
							else
							{
								transss="";
								filter=filter + " is null";
							}

						}
						else if(((DataField)_field[col]).DataType==SupportedType.String)
						{
							transss=value.ToString();
							filter=filter + "='" + value.ToString() + "'";
						}
						else if(((DataField)_field[col]).DataType==SupportedType.Decimal)
						{
							// The cast requires a boxed decimal. The format always shows two
							// decimals, so 1234.5 gives "1234.50" and 0 gives "0.00".
							transss=((decimal)value).ToString("###0.00");
							filter=filter + "=" + value + "";
						}
						else
						{
							transss=value.ToString();
							filter=filter + "=" + value + "";
						}
					}
				}
				trans=transss;
			}
		}

        /// <summary>
        /// Does the same job as GetDataTranslate for extension fields, with two differences. Cells
        /// are looked up by field Name instead of position, and there are no etype_id or dept_id
        /// special cases.
        /// </summary>
        private void GetExtDataTranslate(ExtTableFieldCollection _field, DataRow row, int col, Context context, out string trans, out string filter)
		{
			trans="";
			filter="";
			// A missing column is added to the row's table, so reading it yields DBNull and the
			// method returns empty text with an "is null" filter instead of throwing.
			if(!row.Table.Columns.Contains(_field[col].Name))
			{
				row.Table.Columns.Add(_field[col].Name);
			}
			object value=row[_field[col].Name];
			if(value is DBNull)
			{
				trans="";
				filter=_field[col].Name + " is null";
			}
			else
			{
				string transss=value.ToString();
				if(_field[col].EnumID!=0&&_field[col].Enum==null)
				{
					_field[col].Enum=Salary.Common.Enum.EnumDataAccess.GetEnumByID(_field[col].EnumID, context);
				}

				Salary.Common.Enum.Enum enumer=_field[col].Enum;
				filter="";
				// The proxy key comes from the sibling column named by EnumField. A rejected key
				// leaves `enumer` null and falls through to the plain branch.
				if(_field[col].Enum!=null&&_field[col].Enum is ProxyEnum)
				{
					enumer=null;
					for(int i=0;i<_field.Count;i++)
					{
						if(_field[i]!=null && _field[col].EnumField ==_field[i].Name)
						{
							string proxyKey=row[_field[i].Name].ToString();
							if(!((ProxyEnum)_field[col].Enum).SetProxyKey(proxyKey, context))
								break;
							filter=_field[i].Name + "=";
							if(_field[i].DataType==SupportedType.String)
							{
								filter=filter + "'" + proxyKey + "'";
							}
							else if(_field[i].DataType==SupportedType.DateTime)
							{
								filter=filter + "#" + Fetch.Common.DateFormat.Format((DateTime)row[_field[i].Name],"yyyy-MM-dd") + "#";
							}
							else
							{
								filter=filter + proxyKey;
							}
							enumer=_field[col].Enum;
							break;
						}
					}
				}
				if(enumer!=null)
				{
					string itemvalue=enumer.GetByKey(value.ToString().Trim());
					// The enum has no item for this value, so the raw trimmed value is shown and
					// the filter holds only this column's condition.
					if(itemvalue=="")
					{
						transss=value.ToString().Trim();
						filter=_field[col].Name + "=";
						if(_field[col].DataType==SupportedType.String)
						{
							filter=filter +"'" + transss + "'";
						}
						else if(_field[col].DataType==SupportedType.DateTime)
						{
							filter=filter +"#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
						}
						else
						{
							filter=filter +transss;
						}
					}
					else
					{
						transss=itemvalue;
						// Keeps the proxy condition in front when one was built, joined with " and
						// ".
						if(filter!="")
							filter=filter + " and ";
						filter=filter + _field[col].Name + "=";
						if(_field[col].DataType==SupportedType.String)
						{
							filter=filter +"'" + value + "'";
						}
						else if(_field[col].DataType==SupportedType.DateTime)
						{
							filter=filter +"#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
						}
						else
						{
							filter=filter + value;
						}
					}
				}
				else
				{
					filter=_field[col].Name ;
					// A date that has no text gets an "is null" filter; any other date is matched
					// exactly as yyyy-MM-dd.
					if(_field[col].DataType==SupportedType.DateTime)
					{
						if(value.ToString()!="")
						{
							transss=Fetch.Common.DateFormat.Format(Fetch.Common.DateFormat.Format(value.ToString()),"yyyy年MM月dd日");
							filter=filter + "=#" + Fetch.Common.DateFormat.Format((DateTime)value,"yyyy-MM-dd") + "#";
						}
						else
						{
							transss="";
							filter=filter + " is null";
						}

					}
					else if(_field[col].DataType==SupportedType.String)
					{
						transss=value.ToString();
						filter=filter + "='" + value.ToString() + "'";
					}
					else if(_field[col].DataType==SupportedType.Decimal)
					{
						transss=((decimal)value).ToString("###0.00");
						filter=filter + "=" + value + "";
					}
					else
					{
						transss=value.ToString();
						filter=filter + "=" + value + "";
					}
				}
				trans=transss;
			}
		}

		/// <summary>
		/// Redraws the check panel with the same header and sections as the "审批" case of DrawCheck,
		/// regardless of FeedbackType. It then switches the current tab and redraws the content.
		/// </summary>
		private void ReDrawCheck()
		{
			// Clears the redraw flag before drawing.
			this["NeedReDrawCheck"] = null;
			feedback.FeedbackData.AccessCon.Open();
			Panel PnlCheck = new Panel();
			// Hides the paging controls on the client while the check panel is shown.
			PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
			string receivers = "";
			DataRow row = feedback.FeedbackData.SysInfo.Rows[0];
			int i;
			// Reads the site columns 1 to 5 and stops at the first null one. For example, sites 1
			// and 2 set with 3 null gives "A；B", and any site after a gap is skipped.
			for (i = 1; i <= 5; i++)
			{
				if (row.IsNull("接收数据站点" + i))
					break;
				else
				{
					if (receivers != "")
						receivers += "；";
					receivers += (string)row["接收数据站点" + i];
				}
			}
			HtmlGenericControl receiversctl = new HtmlGenericControl("span");
			// Shows a different sentence when no site column was filled.
			if (receivers == "")
				receiversctl.InnerText = "文件未经任何审批";
			else
				receiversctl.InnerText = "文件已被：" + receivers + "审批";

			// Each of the three info columns is added only when it is not null, and each part ends
			// with a space.
			string filedate = "";
			if (!row.IsNull("工作日期"))
				filedate = filedate + "工作日期：" + (string)row["工作日期"] + " ";
			if (!row.IsNull("版本"))
				filedate = filedate + "版本：" + (string)row["版本"] + " ";
			if (!row.IsNull("站点名称"))
				filedate = filedate + "站点：" + (string)row["站点名称"] + " ";
			HtmlGenericControl filedatectl = new HtmlGenericControl("span");
			filedatectl.InnerText = filedate;


			PnlCheck.Controls.Add(filedatectl);
			PnlCheck.Controls.Add(receiversctl);
			// Sections render in this order below the two header spans.
			DrawCheck_Ignor(PnlCheck);
			DrawCheck_new_dept(PnlCheck);
			DrawCheck_doubtful(PnlCheck);
			DrawCheck_new(PnlCheck);

			StringBuilder builder = new StringBuilder();
			HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(builder));
			PnlCheck.RenderControl(writer);

			PutInnerHTML("PnlCheck", builder.ToString());

			// Marks the data-check tab as current before DrawContent runs, which is called while
			// the connection is still open.
			this[LocalKey + "CurrentTab"] = "数据检查";
			DrawContent();
			feedback.FeedbackData.AccessCon.Close();
		}
		/// <summary>
		/// Draws the check panel for the current FeedbackType, using the same header construction
		/// as ReDrawCheck.
		/// </summary>
		private void DrawCheck()
		{
			feedback.FeedbackData.AccessCon.Open();
			Panel PnlCheck = new Panel();
			PutScript("labelPage.style.display='none';Form1.TxtPage.style.display='none';labelRecord.style.display='none';nextPage.style.display='none';prePage.style.display='none';");
			string receivers = "";
			DataRow row = feedback.FeedbackData.SysInfo.Rows[0];
			int i;
			for (i = 1; i <= 5; i++)
			{
				if (row.IsNull("接收数据站点" + i))
					break;
				else
				{
					if (receivers != "")
						receivers += "；";
					receivers += (string)row["接收数据站点" + i];
				}
			}
			HtmlGenericControl receiversctl = new HtmlGenericControl("span");
			if (receivers == "")
				receiversctl.InnerText = "文件未经任何审批";
			else
				receiversctl.InnerText = "文件已被：" + receivers + "审批";

			string filedate = "";
			if (!row.IsNull("工作日期"))
				filedate = filedate + "工作日期：" + (string)row["工作日期"] + " ";
			if (!row.IsNull("版本"))
				filedate = filedate + "版本：" + (string)row["版本"] + " ";
			if (!row.IsNull("站点名称"))
				filedate = filedate + "站点：" + (string)row["站点名称"] + " ";
			HtmlGenericControl filedatectl = new HtmlGenericControl("span");
			filedatectl.InnerText = filedate;


			// The selected case decides which header spans and sections appear. A FeedbackType
			// matching no case renders an empty panel.
			switch (FeedbackType)
			{
				case "生成上报":
					PnlCheck.Controls.Add(filedatectl);
					DrawCheck_Build(PnlCheck);
					break;
				case "接收返回":
					PnlCheck.Controls.Add(filedatectl);
					PnlCheck.Controls.Add(receiversctl);
					DrawCheck_Ignor(PnlCheck);
					DrawCheck_doubtful(PnlCheck);
					DrawCheck_new(PnlCheck);
					break;
				case "接收人员":
					PnlCheck.Controls.Add(filedatectl);
					DrawCheck_Build(PnlCheck);
					DrawCheck_doubtful(PnlCheck);
					DrawCheck_new(PnlCheck);
					break;
				case "审批":
					PnlCheck.Controls.Add(filedatectl);
					PnlCheck.Controls.Add(receiversctl);
					DrawCheck_Ignor(PnlCheck);
					DrawCheck_new_dept(PnlCheck);
					DrawCheck_doubtful(PnlCheck);
					DrawCheck_new(PnlCheck);
					break;
			}

			// Renders the control tree to an HTML string so it can be inserted into the client
			// element "PnlCheck".
			StringBuilder builder = new StringBuilder();
			HtmlTextWriter writer = new HtmlTextWriter(new StringWriter(builder));
			PnlCheck.RenderControl(writer);

			PutInnerHTML("PnlCheck", builder.ToString());
			feedback.FeedbackData.AccessCon.Close();
		}


		/// <summary>
		/// Lists `matchdata` rows that need manual confirmation. Each distinct emp_id gets one file
		/// row, followed by a row for each candidate from `Tables[1]` whose `checked` is not "未匹配".
		/// </summary>
		private void DrawCheck_doubtful(Panel PnlCheck)
		{
			DataSet FeedbackDoubtful = matchdata;


			// The always-true filter returns every row of the table.
			DataRow[] doubtfulrows = FeedbackDoubtful.Tables["matchtmp"].Select("1=1");
			// When there are no rows, only the no-anomaly message is added and no table is built.
			if (doubtfulrows.Length == 0)
			{
				Literal line5 = new Literal();
				line5.Text = "数据未见异常，可以执行接收。";
				PnlCheck.Controls.Add(line5);
				return;
			}

			HtmlTable TblDouble = new HtmlTable();
			TblDouble.ID = "TblDouble";
			TblDouble.Attributes["class"] = "TableStyle";
			HtmlTableRow ServiceRow;
			HtmlTableCell ServiceCell;

			ServiceRow = new HtmlTableRow();
			ServiceCell = new HtmlTableCell();
			// The table has seven columns, so the toolbar and the title row each span all of them.
			ServiceCell.ColSpan = 7;
			ServiceCell.InnerHtml = "<span style='border:1px;padding-right: 4px;padding-left: 4px;font-size: 12px;padding-bottom: 0px;margin: 0px;line-height: 23px;padding-top: 1px;height: 22px;'>部分信息一致，需要人工确认</span>&nbsp;&nbsp;<span class=button onclick='" +
"javascript:if(!window.confirm(&quot;确定通过姓名、单位、编号自动确定人员吗？&quot;))return;SetAsExistAll1()'>姓名、单位、编号确定全部是该人</span>&nbsp;&nbsp;" +
"<span class=button onclick='" +
"javascript:if(!window.confirm(&quot;确定通过姓名、身份证自动确定人员吗？&quot;))return;SetAsExistAll()'>姓名、身份证确定全部是该人</span>";
			ServiceRow.Cells.Add(ServiceCell);
			TblDouble.Rows.Add(ServiceRow);

			ServiceRow = new HtmlTableRow();
			ServiceCell = new HtmlTableCell();
			ServiceCell.ColSpan = 7;
			ServiceCell.Attributes["class"] = "TableHeader";
			ServiceRow.Cells.Add(ServiceCell);
			TblDouble.Rows.Add(ServiceRow);


			ServiceRow = new HtmlTableRow();
			ServiceCell = new HtmlTableCell();
			ServiceCell.InnerText = "";
			ServiceCell.Attributes["class"] = "head";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.Attributes["class"] = "head";
			ServiceCell.InnerText = "单位代码";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.Attributes["class"] = "head";
			ServiceCell.InnerText = "人员编码";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.InnerText = "姓名";
			ServiceCell.Attributes["class"] = "head";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.InnerText = "身份证";
			ServiceCell.Attributes["class"] = "head";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.InnerText = "";
			ServiceCell.Attributes["class"] = "head";
			ServiceRow.Cells.Add(ServiceCell);
			ServiceCell = new HtmlTableCell();
			ServiceCell.InnerText = "";
			ServiceCell.Attributes["class"] = "head";
			ServiceRow.Cells.Add(ServiceCell);
			TblDouble.Rows.Add(ServiceRow);

			// Only the first matchtmp row of each emp_id is drawn, so repeated emp_id rows add
			// nothing.
			ArrayList empused = new ArrayList();
			for (int row = 0; row < doubtfulrows.Length; row++)
			{
				int emp_id = (int)doubtfulrows[row]["emp_id"];
				if (empused.Contains(emp_id))
					continue;
				empused.Add(emp_id);

				ServiceRow = new HtmlTableRow();
				// RowKey tags every row of one person with emp_id, which ties it to the SetAsNew,
				// Cancel and SetAsExist script calls.
				ServiceRow.Attributes["RowKey"] = emp_id.ToString();
				TblDouble.Rows.Add(ServiceRow);

				ServiceCell = new HtmlTableCell();
				ServiceCell.InnerText = "文件中数据";
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.InnerText = doubtfulrows[row]["dfc00"].ToString();
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.InnerText = doubtfulrows[row]["efc02"].ToString();
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceCell.InnerText = doubtfulrows[row]["emp_name"].ToString();
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceCell.InnerText = (string)doubtfulrows[row]["efc05"];
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.Attributes["class"] = "SelectItem";
				// When the ID card is empty and the row is unmatched, text replaces the add-as-new
				// button. The cancel cell is still added.
				if ((string)doubtfulrows[row]["efc05"] == "" && (string)doubtfulrows[row]["checked"] == "未匹配")
				{
					ServiceCell.InnerText = "身份证不正确，无法处理";
				}
				else
				{
					ServiceCell.InnerHtml = "<span class=button onclick='SetAsNew(\"" + emp_id + "\")'>作为新增</span>";
					// The add-as-new button is removed again when exactly one EmpInfo row for this
					// emp_id has stat "删除".
					DataRow[] er=feedback.EmpInfo.Select("emp_id=" + emp_id);
					if(er.Length==1)
					{
						string estat=(string)er[0]["stat"];
						if(estat=="删除")
							ServiceCell.InnerHtml="";
					}
				}
				ServiceRow.Cells.Add(ServiceCell);
				ServiceCell = new HtmlTableCell();
				ServiceCell.Attributes["class"] = "SelectItem";
				ServiceCell.InnerHtml = "<span class=button onclick='Cancel(\"" + emp_id + "\")'>拒接</span>";
				ServiceRow.Cells.Add(ServiceCell);



				// Candidates are read from the second table of the set and exclude unmatched rows.
				// When none remain, only the file row is shown.
				DataRow[] otheremp = FeedbackDoubtful.Tables[1].Select("emp_id=" + emp_id+ " and checked<> '未匹配'");
				if (otheremp.Length > 0)
				{
					ServiceRow = new HtmlTableRow();
					ServiceRow.Attributes["RowKey"] = emp_id.ToString();
					TblDouble.Rows.Add(ServiceRow);
					ServiceCell = new HtmlTableCell();
					ServiceCell.InnerText = "本级数据";
					ServiceCell.Attributes["class"] = "TableItem";
					// The label cell spans all candidate rows, so each later row starts directly
					// with its code cell.
					if (otheremp.Length > 1)
						ServiceCell.RowSpan = otheremp.Length;
					ServiceRow.Cells.Add(ServiceCell);
					for (int other = 0; other < otheremp.Length; other++)
					{
						// The first candidate shares the label's row. Each later candidate gets
						// its own row, tagged with RowKey2 set to the candidate's emp_id_match.
						if (other > 0)
						{
							ServiceRow = new HtmlTableRow();
							ServiceRow.Attributes["RowKey"] = emp_id.ToString();
							ServiceRow.Attributes["RowKey2"] = otheremp[other]["emp_id_match"].ToString();
							TblDouble.Rows.Add(ServiceRow);
						}
						ServiceCell = new HtmlTableCell();
						if (!otheremp[other].IsNull("dfc00_match"))
							ServiceCell.InnerText = (string)otheremp[other]["dfc00_match"];
						else
							ServiceCell.InnerText = "";
						ServiceCell.Attributes["class"] = "TableItem";
						ServiceRow.Cells.Add(ServiceCell);
						ServiceCell = new HtmlTableCell();
						ServiceCell.InnerText = (string)otheremp[other]["efc02_match"];
						ServiceCell.Attributes["class"] = "TableItem";
						ServiceRow.Cells.Add(ServiceCell);
						ServiceCell = new HtmlTableCell();
						ServiceCell.InnerText = (string)otheremp[other][DataField.EmpName.FieldName + "_match"];
						ServiceCell.Attributes["class"] = "TableItem";
						ServiceRow.Cells.Add(ServiceCell);
						ServiceCell = new HtmlTableCell();
						ServiceCell.InnerText = (string)otheremp[other]["efc05_match"];
						ServiceCell.Attributes["class"] = "TableItem";
						ServiceRow.Cells.Add(ServiceCell);
						ServiceCell = new HtmlTableCell();
						ServiceCell.Attributes["class"] = "TableItem";
                        Context context = new WebContext(this);
                        object user = context.Logon["NetLogin"];
						// The confirm button is left out only when FeedbackType is "接收人员" and the
						// logon holds a NetLogin entry. The empty cell is still added so the
						// columns stay aligned.
						if (FeedbackType != "接收人员" || user == null)
						ServiceCell.InnerHtml = "<span class=button style='background-color:#dbe2f0; color: indigo; font-weight: bold; width:100%' onclick='SetAsExist(\"" + emp_id + "\",\"" + otheremp[other]["emp_id_match"] + "\");'>是该人</span>";
						ServiceRow.Cells.Add(ServiceCell);
						ServiceCell = new HtmlTableCell();
						ServiceCell.InnerText = (string)otheremp[other]["checked"];
						ServiceCell.Attributes["class"] = "TableItem";
						ServiceRow.Cells.Add(ServiceCell);
					}
				}
			}

			PnlCheck.Controls.Add(TblDouble);
		}

	}
}
