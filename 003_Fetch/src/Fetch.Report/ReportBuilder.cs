/*
 * Fills an Excel template with DataSet rows to produce a paginated report workbook, using the jxl
 * library. A ReportFrame describes sheets, areas, field maps, data bindings and system-info cells.
 * The constructor opens the template, and Build copies it to the output file and draws each sheet
 * in turn. For each sheet, BuildMasterArea projects the bound master table onto the mapped columns
 * and interleaves group begin and end rows. DrawSheet then walks the sorted view, copying template
 * rows and filling mapped cells into a new sheet while tracking its place on the page to repeat
 * headers, add footers and record page breaks. Master and the output workbook are fields shared by
 * these steps, so BuildMasterArea must run before DrawSheet for each sheet.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;

using jxl;

namespace Fetch.Report
{
	public class ReportBuilder
	{
		public bool Match = false;
		/// <summary>
		/// Opens the template workbook from ExcelFile at once, so a missing or unreadable file
		/// fails here rather than in Build. The group cache gets one slot per sheet in the frame.
		/// </summary>
		public ReportBuilder(DataSet Dataset,ReportFrame Reportframe,string ExcelFile)
		{
			this.reportdata=Dataset;
			this.reportframe=Reportframe;
			this.reportformat=Workbook.getWorkbook(new FileInfo(ExcelFile));
			this.reportgroups=new ReportGroupList[this.reportframe.Sheet.Count];
		}
		/// <summary>
		/// Works like the DataSet constructor but keeps the DataSet that owns Datatable, so every
		/// table in that set, not only Datatable, is available to bindings. A table that belongs to
		/// no DataSet leaves reportdata null, and Build then does nothing.
		/// </summary>
		public ReportBuilder(DataTable Datatable,ReportFrame Reportframe,string ExcelFile)
		{
			this.reportdata=Datatable.DataSet;
			this.reportframe=Reportframe;
			this.reportformat=Workbook.getWorkbook(new FileInfo(ExcelFile));
			this.reportgroups=new ReportGroupList[this.reportframe.Sheet.Count];
		}
		
		/// <summary>
		/// Copies the whole template into ReportFile with createWorkbook, then draws each frame
		/// sheet into that copy in frame order, then writes and closes it. It returns without
		/// creating a file when the data, the frame or the template is missing.
		/// </summary>
		public void Build(string ReportFile)
		{
			if(this.reportdata==null||
				this.reportframe==null||
				this.reportformat==null)
			{
				return ;
			}
			FileInfo file=new FileInfo(ReportFile);
			this.reportfile=Workbook.createWorkbook(file,this.reportformat);
			foreach(ReportFrame.SheetRow sheet in this.reportframe.Sheet)
			{
				this.Build(sheet);
			}
			this.reportfile.write();
			this.reportfile.close();
		}
		/// <summary>
		/// Skips a sheet whose master area has no binding or whose bound table is absent from the
		/// DataSet. Otherwise it rebuilds Master for this sheet before drawing, because DrawSheet
		/// reads the view that BuildMasterArea sorts.
		/// </summary>
		private void Build(ReportFrame.SheetRow sheet)
		{
			if(this.FindMasterBySheet(sheet)==null)
			{
				return;
			}
			jxl.Sheet ws=this.FindWorksheetBySheet(sheet);
			ReportFrame.AreaRow master_area=this.FindAreaByID(sheet.master_area);
			DataTable FormatMaster=this.FindMasterBySheet(sheet);

			this.BuildMasterArea(sheet);
			this.DrawSheet(sheet);
		}
		/// <summary>
		/// Draws one frame sheet, chosen by id, into the output workbook. DrawSheet writes into
		/// reportfile, which only Build(string) creates, so that call must already have opened it.
		/// An unknown id does nothing.
		/// </summary>
		public void BuildSheet(string WorksheetID)
		{
			if(this.reportdata==null||
				this.reportframe==null||
				this.reportformat==null)
			{
				return ;
			}
			ReportFrame.SheetRow sr=this.FindSheetByID(WorksheetID);
			if(sr!=null)
			{
				this.Build(sr);
			}
		}
		
		

		#region build_master_area
		/// <summary>
		/// Replaces Master with this sheet's projected master rows. When the sheet has groups, it
		/// appends three bookkeeping columns plus a begin row and an end row for each group value,
		/// so that a single sort on order and power interleaves them with the data.
		/// </summary>
		private void BuildMasterArea(ReportFrame.SheetRow sr)
		{
			// 获取数据表
			DataTable dbMaster=this.FindMasterBySheet(sr);
			this.Master=this.FormatDatatable(dbMaster,sr);
			DataView dataview=this.Master.DefaultView;
			
			// 获取分组列表
			ReportGroupList grouplist=this.GetGroupList(sr);
			// With no groups, Master keeps only its mapped columns. DrawSheet then finds no
			// ReportRowType column and treats every row as belonging to the master area's result
			// id.
			if(grouplist.Count==0)
			{
				return;
			}
			// 排序
			if(grouplist!=null)
			{
				// Each non-empty SortStr overwrites the one before it, so the last group that has
				// a sort string decides the data order that ReportRowOrder records below.
				for(int i=0;i<grouplist.Count;i++)
				{
					if(""!=grouplist[i].SortStr)
					{
						dataview.Sort=grouplist[i].SortStr;
					}
				}
			}
			
			// 排序及分类汇总
			int int_cc=this.Master.Columns.Count;
			// Reused buffer for the appended rows: the first int_cc slots hold group values in
			// Master's column order, followed by type, order and power. Rows.Add builds a new row
			// from these values, so refilling the buffer does not change rows already added.
			object[] newrow=new object[int_cc+3];
			this.Master.Columns.Add("ReportRowType",System.Type.GetType("System.String"));
			this.Master.Columns.Add("ReportRowOrder",System.Type.GetType("System.Int32"));
			this.Master.Columns.Add("ReportRowPower",System.Type.GetType("System.Int32"));

			
			// Numbers the data rows 1..n in the current sorted order and gives them power 0, so
			// group rows can be placed relative to them by position.
			for(int i=0;i<dataview.Count;i++)
			{
				dataview[i].Row[int_cc]="simpledata";
				dataview[i].Row[int_cc+1]=i+1;
				dataview[i].Row[int_cc+2]=0;
			}
			if(grouplist.Count!=0)
			{
				for(int i=0;i<grouplist.Count;i++)
				{
					// Values are copied by index, so GroupData must have at least int_cc columns,
					// in Master's column order.
					for(int ii=0;ii<grouplist[i].GroupData.Rows.Count;ii++)
					{
						int j=0;
						for(j=0;j<int_cc;j++)
						{
							newrow[j]=grouplist[i].GroupData.Rows[ii][j];
						}
						// Begin row: its type is the group name plus b, its order is the position
						// where the group starts, and its power is -(i+1), so it sorts ahead of
						// the data row with the same order.
						newrow[j++]=grouplist[i].Name+"b";
						newrow[j++]=grouplist[i].BgnPosition[ii];
						newrow[j++]=-(i+1);
						this.Master.Rows.Add(newrow);
						j=0;
						for(j=0;j<int_cc;j++)
						{
							newrow[j]=grouplist[i].GroupData.Rows[ii][j];
						}
						// End row: its type is the name plus a, its order is the group's end
						// position, and its power is i+1, so it follows that data row. For
						// example, at order 3 with groups 0 and 1, the sort gives group 1 begin
						// (-2), group 0 begin (-1), the data row (0), group 0 end (1), group 1 end
						// (2).
						newrow[j++]=grouplist[i].Name+"a";
						newrow[j++]=grouplist[i].EndPosition[ii];
						newrow[j++]=(i+1);
						this.Master.Rows.Add(newrow);
					}
				}
			}
			// DrawSheet walks DefaultView, so this sort sets the drawing order.
			this.Master.DefaultView.Sort="ReportRowOrder,ReportRowPower";
		}
		#endregion

		#region draw_multerdatarow
		/// <summary>
		/// Draws an area whose template rows repeat once for each detail row that matches filter.
		/// It starts at destination row rowindex (1-based) and leaves rowindex just past the area.
		/// Template rows from thisstart up to the area are copied first. Records are then drawn one
		/// per line, or col_per_line across, and the area is padded with its own template rows up
		/// to line_per_page lines.
		/// </summary>
		private void DrawMulteDataRowArea(jxl.write.WritableSheet srcsheet,jxl.write.WritableSheet dessheet,
										  ReportFrame.AreaRow area,string filter,int thisstart,ref int rowindex)
		{
			ReportFrame.MapRow[] maprows=area.GetMapRows();

			DataTable databinding=this.FindDatabindingByArea(area);
			int DataCount=0;
			DataRow[] rows=null;
			// Without a binding, rows stays null and DataCount stays 0, and the loop below stops
			// on i<DataCount before it reads rows.Length.
			if(databinding!=null)
			{
				rows=databinding.Select(filter);
				DataCount=rows.Length;
			}
			// 是否能分页
			bool splitpage=(area.col_per_line>0)?true:false;
			int col_gpr=0;
			// 实际在本次行数
			// 最大行数应该在本次
			int int_maxrowindex=area.line_per_page*area.size_row;
			// 表中实际行数
			int  int_rownum=0;
			// Rows the data fills. Without splitting this is one line per record; with splitting,
			// the records are divided into lines of col_per_line, rounded up. For example, 7
			// records at 3 per line and 2 rows each give 2*2+2 = 6 rows; without splitting they
			// give 14.
			if(!splitpage)
			{
				int_rownum=DataCount*area.size_row;
			}
			else
			{
				int_rownum=DataCount/area.col_per_line*area.size_row;
				if(DataCount%area.col_per_line>0)
				{
					int_rownum=int_rownum+area.size_row;
				}
			}
			// Copies the template rows between thisstart and the area's first row unchanged, one
			// destination row for each.
			for(int i=thisstart-1;i<area.first_row-1;i++)
			{
				foreach(jxl.Cell cell in srcsheet.getRow(i))
				{
					jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
					jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,rowindex-1);
					dessheet.addCell(ncell);
				}
				rowindex++;
			}
			for(int i=0;(i<DataCount)&&(i<rows.Length);i++)
			{
				DataRow dr=rows[i];
				// One record per line: copies the area's template cells from first_col rightwards
				// onto the current destination row.
				if(!splitpage)
				{
					for(int j=0;j<area.size_row;j++)
					{
						foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+j-1))
						{
							if(cell.Column>=area.first_col-1)
							{
								jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
								jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,rowindex-1);
								dessheet.addCell(ncell);
							}
						}
					}
				}
				else
				{
					// Side-by-side mode copies only the area's size_col columns and shifts them
					// right by col_gpr*size_col, so each record lands in its own column block.
					for(int j=0;j<area.size_row;j++)
					{
						foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+j-1))
						{
							if(cell.Column>=area.first_col-1 && cell.Column<(area.first_col+area.size_col-1))
							{
								jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
								jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,col_gpr*area.size_col+cell.Column,rowindex+j-1);
								dessheet.addCell(ncell);
							}
						}
					}
				}
				foreach(ReportFrame.MapRow maprow in maprows)
				{
					// Map offsets are 1-based from the area's top-left cell, hence the two
					// subtractions. For example, first_col 2 with col_offset 1 gives column index
					// 1. The formatted template cell is copied to the record's position, and its
					// value is replaced by the mapped column of dr.
					int colnum=area.first_col+maprow.col_offset-1-1;
					int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置
					int newcolnum=colnum;//生成新excel的位置
					int newrownum=rowindex+maprow.row_offset-1-1;
					if(splitpage)
					{
						newcolnum=colnum+col_gpr*area.size_col;
						newrownum=rowindex+maprow.row_offset-1-1;
					}
					jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
					jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
					dessheet.addCell(ncell);
					object dataobject=dr[maprow.col_id];
					ncell.Value=dataobject;
				}
				if(splitpage)
				{
					col_gpr++;
				}
				// A line ends after every record in single mode, or after col_per_line records
				// when splitting; only then does rowindex move down by size_row.
				if((splitpage && col_gpr==area.col_per_line)||(!splitpage))
				{
					col_gpr=0;
					rowindex=rowindex+area.size_row;
				}
			}
			// A partly filled last line still takes its full size_row rows.
			if(splitpage && col_gpr>0)
			{
				rowindex=rowindex+area.size_row;
			}

			// Pads the area to its reserved height using the template rows at the same offsets.
			// For example, with 10 rows reserved and 6 used, it copies the area's template rows at
			// offsets 6 to 9. With more data than reserved, nothing is padded.
			if(int_maxrowindex>int_rownum)
			{
				for(int i=int_rownum;i<int_maxrowindex;i++)
				{
					foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
					{
						jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
						jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,rowindex-1);
						dessheet.addCell(ncell);
					}
					rowindex++;
				}
			}
		}

		#endregion

		#region submain
		/// <summary>
		/// Draws one sheet. The template sheet is renamed to a temporary name, and a fresh sheet
		/// with the original name is inserted at index 1; it receives copies of template rows
		/// filled with Master's data, and the temporary sheet is deleted at the end. Rows are
		/// tracked 1-based: area_top is the next destination row, area_spt the row within the
		/// current page's body, and row_spt the row within the page including the header rows.
		/// </summary>
		private void DrawSheet(ReportFrame.SheetRow sheet)
		{
			jxl.write.WritableSheet srcsheet=this.reportfile.getSheet(sheet.sheet_id);
			// The rename frees sheet_id for the output sheet and lets the final removeSheet find
			// the template by this name.
			srcsheet.setName("brinelor-tmpsheet");
			this.reportfile.createSheet(sheet.sheet_id,1);
			// createSheet inserted the new sheet at index 1, so it is fetched by that index.
			jxl.write.WritableSheet dessheet=this.reportfile.getSheet(1);
			srcsheet.copyColumnView(dessheet);
			SetSheetSettings(dessheet,srcsheet);
		
			DataView dataview=this.Master.DefaultView;
			ArrayList arraylistpagebreak=new ArrayList();

			ReportFrame.AreaRow area_master=this.FindAreaByID(sheet.master_area);


			ReportFrame.AreaRow[] area_rows=sheet.GetAreaRows();
			// FixedInPage areas hold values that are written into the template itself, so every
			// repeated page header shows them.
			ReportFrame.AreaRow[] area_mode_change=this.FindAreasByMode(area_rows,AreaMode.FixedInPage);
			int area_top=1;
			int area_spt=1;
			int row_spt=1;
			int last_pageend=0;
			int pagesize=sheet.page_size;
			bool hand_pagebreak=false;
			// Body rows per page: the master area's size_row times line_per_page. For example, 2
			// rows by 10 lines give 20.
			int pagebreak_pos=area_master.size_row*area_master.line_per_page;
			int page_count=1;
			DataRow last_datarow=null;
			string lastresultid="";
			// When non-zero, header rows are copied only for this many leading columns; when zero,
			// whole rows are copied.
			int int_masterareacol=area_master.size_col;
			bool has_MulteDataRow_Area=(this.FindAreasByMode(area_rows,AreaMode.MulteDataRow).Length>0)?true:false;

			// Finds the first view row of the first FixedInPage area's result id and writes its
			// mapped values into the template cells. Here the map's offsets are used as sheet
			// positions, not as offsets within the area.
			if(area_mode_change.Length>0)
			{
				foreach(System.Data.DataRowView drv in dataview)
				{
					DataRow dr=drv.Row;
					if(drv["ReportRowType"].ToString()==area_mode_change[0].result_id)
					{
						last_datarow=dr;
						lastresultid=drv["ReportRowType"].ToString();
						break;
					}
				}
				if(last_datarow!=null)
				foreach(ReportFrame.MapRow mp in area_mode_change[0].GetMapRows())
				{
					jxl.write.WritableCell cl=srcsheet.getWritableCell(mp.col_offset-1,mp.row_offset-1);
					string strformat=cl.Value.ToString().TrimEnd(' ');
					strformat=last_datarow[mp.col_id].ToString();
					cl.Value=strformat;
				}
			}

			// Fills system-info cells in the template from the 系统参数 table. Each {key} in info is
			// looked up by key and replaced by the second column of the matching row; keys with no
			// row become a space. The resulting text is placed in front of the cell's existing
			// trimmed text.
			if(sheet.GetSysinfosRows()!=null && sheet.GetSysinfosRows().Length>0)
			{
				foreach(ReportFrame.SysinfoRow sysinfo in sheet.GetSysinfosRows()[0].GetSysinfoRows())
				{
					jxl.write.WritableCell cl=srcsheet.getWritableCell(sysinfo.col_offset-1,sysinfo.row_offset-1);
					string strformat=cl.Value.ToString().TrimEnd(' ');
					string strcommand=sysinfo.info;
					DataView dv=this.reportdata.Tables["系统参数"].DefaultView;
					foreach(System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sysinfo.info,@"\{[^\{\}]+\}"))
					{
						// Quotes in the key are doubled so the RowFilter expression stays valid.
						// The filter remains set on the table's DefaultView after this loop.
						dv.RowFilter="key = '"+m.Value.Substring(1,m.Value.Length-2).Replace("'","''")+"'";
						if(dv.Count==0)
						{
							switch(m.Value)
							{
								// When the table has no row for the page-number or page-total
								// placeholder, the whole command is emptied, so the cell keeps
								// only its template text; the page loop further down writes these
								// values page by page. The continue here moves on to the next
								// match.
								case "{页码}":
									strcommand="";
									continue;
								case "{总页数}":
									strcommand="";
									continue;
								default:
									strcommand=strcommand.Replace(m.Value," ");
									break;
							}
						}
						else
						{
							strcommand=strcommand.Replace(m.Value,dv[0][1].ToString());
						}
					}
					cl.Value=strcommand+strformat;
				}
			}
			area_spt=1;
			row_spt=1;
			// Copies the template header rows above the master area to the top of the new sheet.
			// Afterwards, area_top and row_spt both equal first_row.
			for(int i=1;i<area_master.first_row;i++)
			{
				if(int_masterareacol==0)
				{
					foreach(jxl.Cell cell in srcsheet.getRow(i-1))
					{
						jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
						jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1);
						dessheet.addCell(ncell);
					}
				}
				else
				{
					for(int c=0;c<int_masterareacol;c++)
					{
						jxl.Cell cell=srcsheet.getCell(c,i-1);
						
						jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
						jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1);
						dessheet.addCell(ncell);
					}
				}
				area_top++;
				row_spt++;
			}
			// Walks Master in sorted order. Each row is drawn by the areas whose result_id equals
			// its ReportRowType, or the master area's id when no group columns were added.
			for(int j=0;j<dataview.Count;j++)
			{
				DataRow dr=dataview[j].Row;

				string rowresult="";
				if(-1!=dr.Table.Columns.IndexOf("ReportRowType"))
				{
					rowresult=dr["ReportRowType"].ToString();
					if(rowresult==lastresultid)
					{
						last_datarow=dr;
					}
				}
				else
				{
					rowresult=area_master.result_id;
				}
				ReportFrame.AreaRow[] area_collection=this.FindAreasByResultID(area_rows,rowresult);
				// For a row, the pagebreak-0 branch draws only the first matching area and then
				// breaks out. Areas with pagebreak set do not break, so the next matching area is
				// drawn as well.
				foreach(ReportFrame.AreaRow area in area_collection)
				{
					// A row of the FixedInPage result updates the template cells instead of being
					// drawn, so the headers of later pages show its values.
					if(rowresult==lastresultid)
					{
						last_datarow=dr;
						foreach(ReportFrame.MapRow mp in area_mode_change[0].GetMapRows())
						{
							jxl.write.WritableCell cl=srcsheet.getWritableCell(mp.col_offset-1,mp.row_offset-1);
							string strformat=cl.Value.ToString().TrimEnd(' ');
							strformat=last_datarow[mp.col_id].ToString();
							cl.Value=strformat;
						}
					}
					else
					{
						
						// The previous area closed a page, so this starts the next page by
						// repeating the header rows and resetting the page counters. area_top was
						// left on the last footer row, so it first moves down one row.
						if(hand_pagebreak)
						{
							area_top++;
							area_spt=1;
							row_spt=1;
							
							for(int i=1;i<area_master.first_row;i++)
							{
								if(int_masterareacol==0)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1);
										dessheet.addCell(ncell);
									}
								}
								else
								{
									for(int c=0;c<int_masterareacol;c++)
									{
										jxl.Cell cell=srcsheet.getCell(c,i-1);
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1);
										dessheet.addCell(ncell);
									}
								}
								area_top++;
								row_spt++;
							}
							page_count++;
							hand_pagebreak=false;
						}

						// With pagebreak 0, the area is placed according to how much of the body
						// remains. For example, with 20 body rows and size_row 2: area_spt 17 fits
						// (18<20), area_spt 19 exactly fills the page (20), and area_spt 20
						// overflows. When the sheet has a MulteDataRow area, the area is always
						// drawn as if it fits.
						if(area.pagebreak==0)
						{
							if((area_spt+area.size_row-1)<pagebreak_pos ||
								has_MulteDataRow_Area==true)
							{
								ReportFrame.MapRow[] maprows=area.GetMapRows();
								
								for(int i=0;i<area.size_row;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top+i-1);
										dessheet.addCell(ncell);
									}
								}
								foreach(ReportFrame.MapRow maprow in maprows)
								{
									int colnum=area.first_col+maprow.col_offset-1-1;
									int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置

									int newcolnum=colnum;//生成新excel的位置
									int newrownum=area_top+maprow.row_offset-1-1;

									jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
									jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
									dessheet.addCell(ncell);
									object dataobject=dr[maprow.col_id];
									ncell.Value=dataobject;
								}
								area_top=area_top+area.size_row;
								row_spt=row_spt+area.size_row;
								area_spt=area_spt+area.size_row;
								break;
							}
							else if(area_spt+area.size_row-1==pagebreak_pos)
							{
								ReportFrame.MapRow[] maprows=area.GetMapRows();
								
								for(int i=0;i<area.size_row;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top+i-1);
										dessheet.addCell(ncell);
									}
								}
								foreach(ReportFrame.MapRow maprow in maprows)
								{
									int colnum=area.first_col+maprow.col_offset-1-1;
									int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置
									
									int newcolnum=colnum;//生成新excel的位置
									int newrownum=area_top+maprow.row_offset-1-1;

									jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
									jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
									dessheet.addCell(ncell);
									object dataobject=dr[maprow.col_id];
									ncell.Value=dataobject;
								}

								area_top=area_top+area.size_row;
								// Appends the template footer rows, from the row after the body
								// (first_row+pagebreak_pos) through pagesize. For example, with
								// first_row 4, 20 body rows and pagesize 26, template rows 24 to
								// 26 are written to destination rows 24 to 26 when area_top is 24.
								for(int i=area_master.first_row+pagebreak_pos;i<=pagesize;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1+i-(area_master.first_row+pagebreak_pos));
										dessheet.addCell(ncell);
									}
								}
							
								// Leaves area_top on the page's last row (26 in the example) and
								// records it as a break. hand_pagebreak makes the next drawn row
								// start a new page.
								area_top=area_top+pagesize-(area_master.first_row+pagebreak_pos);
								arraylistpagebreak.Add(area_top);
								hand_pagebreak=true;
								break;
							}
							else
							{
								ReportFrame.MapRow[] maprows=area.GetMapRows();
								
								// Draws the leading rows that still fit before the body ends,
								// pagebreak_pos-area_spt+1 of them. For example, area_spt 20 with
								// 20 body rows draws one row.
								for(int i=0;i<pagebreak_pos-area_spt+1;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top+i-1);
										dessheet.addCell(ncell);
									}
								}
								foreach(ReportFrame.MapRow maprow in maprows)
								{
									int colnum=area.first_col+maprow.col_offset-1-1;
									int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置
									
									int newcolnum=colnum;//生成新excel的位置
									int newrownum=area_top+maprow.row_offset-1-1;

									// A mapped cell is filled in this pass only when its row,
									// counted from the page top by row_spt, lies within pagesize.
									// The later pass fills the rest.
									if((row_spt+maprow.row_offset-1)<=pagesize)
									{
										jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
										jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
										dessheet.addCell(ncell);
										object dataobject=dr[maprow.col_id];
										ncell.Value=dataobject;
									}
									
								}
								// Moves area_top on by the rows left in the page and records a
								// break there, before the remaining rows of the area are drawn.
								area_top=area_top+pagesize-row_spt;
								arraylistpagebreak.Add(area_top);

								for(int i=(pagebreak_pos-area_spt+1);i<area.size_row;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top+i-1);
										dessheet.addCell(ncell);
									}
								}
								for(int i=area_top+(pagebreak_pos-area_spt);i<area.size_row+area_top-1;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,i);
										dessheet.addCell(ncell);
									}
								}
								foreach(ReportFrame.MapRow maprow in maprows)
								{
									int colnum=area.first_col+maprow.col_offset-1-1;
									int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置
									
									int newcolnum=colnum;//生成新excel的位置
									int newrownum=area_top+maprow.row_offset-1-1;

									if(row_spt+maprow.row_offset-1>pagesize)
									{
										jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
										jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
										dessheet.addCell(ncell);
										ncell.Value=dr[maprow.col_id];
									}
									
								}
								area_top=area_top+area.size_row-(pagesize-row_spt);
								for(int i=area_master.first_row+pagebreak_pos;i<=pagesize;i++)
								{
									foreach(jxl.Cell cell in srcsheet.getRow(i-1))
									{
										jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
										jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1+i-(area_master.first_row+pagebreak_pos));
										dessheet.addCell(ncell);
									}
								}
								area_top=area_top+pagesize-(area_master.first_row+pagebreak_pos);
								arraylistpagebreak.Add(area_top);
								hand_pagebreak=true;
								break;
							}
						}
						else
						{
							// With pagebreak set, the area is drawn and the page is closed with
							// the footer right after it, however much body space is left.
							ReportFrame.MapRow[] maprows=area.GetMapRows();
							
							for(int i=0;i<area.size_row;i++)
							{
								foreach(jxl.Cell cell in srcsheet.getRow(area.first_row+i-1))
								{
									jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
									jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top+i-1);
									dessheet.addCell(ncell);
								}
							}
							foreach(ReportFrame.MapRow maprow in maprows)
							{
								int colnum=area.first_col+maprow.col_offset-1-1;
								int rownum=area.first_row+maprow.row_offset-1-1;//在模板Excel中的位置
								
								int newcolnum=colnum;//生成新excel的位置
								int newrownum=area_top+maprow.row_offset-1-1;

								jxl.write.WritableCell choosecell=srcsheet.getWritableCell(colnum,rownum);
								jxl.write.WritableCell ncell=choosecell.copyToWithMerge(dessheet,newcolnum,newrownum);
								dessheet.addCell(ncell);
								object dataobject=dr[maprow.col_id];
								ncell.Value=dataobject;
							}
							area_top=area_top+area.size_row;
							for(int i=area_master.first_row+pagebreak_pos;i<=pagesize;i++)
							{
								foreach(jxl.Cell cell in srcsheet.getRow(i-1))
								{
									jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
									jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1+i-(area_master.first_row+pagebreak_pos));
									dessheet.addCell(ncell);
								}
							}
							
							area_top=area_top+pagesize-(area_master.first_row+pagebreak_pos);
							arraylistpagebreak.Add(area_top);
							
							hand_pagebreak=true;
						}
						#region header
						// At the end row of the group named by pagebindgroup, writes page numbers
						// for every page since the previous such group end. page_i runs over those
						// pages; {页码} becomes the page number within the group and {总页数} the
						// group's page count. This reads ReportRowType, so it needs the group
						// columns added by BuildMasterArea.
						if(sheet.pagebindgroup!=null && dr["ReportRowType"].ToString()==(sheet.pagebindgroup+"a"))
						{
							if(sheet.GetSysinfosRows().Length>0)
							{
								foreach(ReportFrame.SysinfoRow sysinfo in sheet.GetSysinfosRows()[0].GetSysinfoRows())
								{
									if(sysinfo.info.IndexOf("{页码}")>=0)
									{
										jxl.write.WritableCell cl2=srcsheet.getWritableCell(sysinfo.col_offset-1,sysinfo.row_offset-1);
										string strformat2=cl2.Value.ToString().TrimEnd(' ');
										for(int page_i=last_pageend;page_i<(page_count+last_pageend);page_i++)
										{
											string strcommand2=sysinfo.info;
											foreach(System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sysinfo.info,@"\{[^\{\}]+\}"))
											{
												switch(m.Value)
												{
													case "{页码}":
													{
														strcommand2=strcommand2.Replace(m.Value,((page_i+1)-last_pageend).ToString());
														continue;
													}
													case "{总页数}":	
													{
														strcommand2=strcommand2.Replace(m.Value,page_count.ToString());
														continue;
													}
													default:
													{
														strcommand2=strcommand2.Replace(m.Value," ");
														continue;
													}
												}
											}
											cl2.Value=strcommand2;
											if(page_i<arraylistpagebreak.Count)
											{
												// Places the text on the page whose recorded break
												// is that page's last row. break + row_offset -
												// pagesize - 1 is the 0-based row of that offset
												// within the page: for example, break 26, pagesize
												// 26 and row_offset 2 give row 1, the second row of
												// the sheet. A page with no recorded break uses the
												// current row instead.
												jxl.write.WritableCell ncell2=cl2.copyToWithMerge(dessheet,sysinfo.col_offset-1,(int)arraylistpagebreak[page_i]+sysinfo.row_offset-pagesize-1);
												dessheet.addCell(ncell2);
											}
											else
											{
												jxl.write.WritableCell ncell2=cl2.copyToWithMerge(dessheet,sysinfo.col_offset-1,area_top-1);
												dessheet.addCell(ncell2);
											}
										}
									}
								}
							}
							// Numbering for the next group starts after these pages. page_count
							// goes to 0, and the next page header raises it to 1.
							last_pageend+=page_count;
							page_count=0;
						}
						#endregion header
					}
				}
				// Detail rows are matched on Master's first column, which is the first mapped
				// column of the master area, compared as a quoted string.
				string filter=this.Master.Columns[0].ColumnName+"='"+dr[0].ToString().Replace("'","''")+"'";

				ArrayList arraylistMulteDataRow=new ArrayList();
				// Collects the MulteDataRow areas from the frame's whole Area table, not only this
				// sheet's area_rows, and draws them after every Master row.
				for(int i=0;i<this.reportframe.Area.Rows.Count;i++)
				{
					ReportFrame.AreaRow area=this.reportframe.Area[i];
					if(area.area_mode==(int)AreaMode.MulteDataRow)
					{
						arraylistMulteDataRow.Add(i);
					}
				}
				for(int i=0;i<arraylistMulteDataRow.Count;i++)
				{
					ReportFrame.AreaRow area=this.reportframe.Area[(int)arraylistMulteDataRow[i]];
					int int_thisstart=0;
					// Each later area starts where the previous area's reserved block ends, at
					// first_row plus size_row*line_per_page. The first area starts at the current
					// destination row.
					if(i!=0)//本次开始行是上次结束行
					{
						ReportFrame.AreaRow preArea=this.reportframe.Area[(int)arraylistMulteDataRow[i-1]];
						int_thisstart=preArea.first_row+preArea.size_row*preArea.line_per_page;
					}
					if(i==0)
					{
						int_thisstart=area_top;
					}
					DrawMulteDataRowArea(srcsheet,dessheet,area,filter,int_thisstart,ref  area_top);
					if(area.pagebreak==1)
					{
						arraylistpagebreak.Add(area_top);
					}
				}
			}
			// An area_spt of 1 means no body row was drawn since the last page started. In that
			// case the destination rows after the last recorded break are removed, along with that
			// break.
			if(area_spt==1)
			{
				if(arraylistpagebreak.Count>0)
				{
					for(int i=dessheet.Rows;i>=((int)arraylistpagebreak[arraylistpagebreak.Count-1])+1;i--)
					{
						dessheet.removeRow(i-1);
					}
					arraylistpagebreak.RemoveAt(arraylistpagebreak.Count-1);
				}
			}
			else if(has_MulteDataRow_Area==false)
			{
				// Otherwise the last page is closed with the footer rows. This loop stops before
				// pagesize, one row short of the footer copied at each page break.
				for(int i=area_master.first_row+pagebreak_pos;i<pagesize;i++)
				{
					foreach(jxl.Cell cell in srcsheet.getRow(i-1))
					{
						jxl.write.WritableCell cld=(jxl.write.WritableCell)cell;
						jxl.write.WritableCell ncell=cld.copyToWithMerge(dessheet,cell.Column,area_top-1+i-(area_master.first_row+pagebreak_pos));
						dessheet.addCell(ncell);
					}
				}
				area_top=area_top+pagesize-(area_master.first_row+pagebreak_pos);
			}

			// Each recorded area_top is passed unchanged as the break row.
			foreach(int i in arraylistpagebreak)
			{
				dessheet.addRowPageBreak(i);
			}

			// Deletes the renamed template sheet so only the drawn sheet remains.
			this.reportfile.removeSheet(this.reportfile.getSheetID("brinelor-tmpsheet"));
		}

		#region datasource
		/// <summary>
		/// Builds a table with one column per map row of the master area, in map order and with the
		/// source column's type, then copies every row by column name. A map col_id missing from dt
		/// gets no column, and a col_id mapped twice makes Columns.Add throw a
		/// DuplicateNameException.
		/// </summary>
		private System.Data.DataTable FormatDatatable(System.Data.DataTable dt,ReportFrame.SheetRow sr)
		{
			ReportFrame.AreaRow ar=this.FindAreaByID(sr.master_area);
			DataTable newdt=new DataTable();
			for(int i=0;i<ar.GetMapRows().Length;i++)
			{	
				DataColumn dc=new DataColumn();
				dc.ColumnName=ar.GetMapRows()[i].col_id;
				for(int j=0;j<dt.Columns.Count;j++)
				{
					if(dt.Columns[j].ColumnName==ar.GetMapRows()[i].col_id)
					{
						dc.DataType=dt.Columns[j].DataType;
						newdt.Columns.Add(dc);
						break;
					}
				}
			}
			for(int i=0;i<dt.Rows.Count;i++)
			{
				DataRow dr=newdt.NewRow();
				for(int j=0;j<newdt.Columns.Count;j++)
				{
					
					dr[j]=dt.Rows[i][newdt.Columns[j].ColumnName];
				}
				newdt.Rows.Add(dr);
			}
			return newdt;
		}
		/// <summary>
		/// Creates the sheet's ReportGroupList once and caches it by the sheet's position. On every
		/// call it recomputes each group's table from the current Master.
		/// </summary>
		private ReportGroupList GetGroupList(ReportFrame.SheetRow sr)
		{
			int iSortFlg=this.GetWorkSheetSort(sr);
			if(this.reportgroups[iSortFlg]==null)
			{
				this.reportgroups[iSortFlg]=new ReportGroupList(sr);
			}
			foreach(ReportGroup rg in this.reportgroups[iSortFlg])
			{
				rg.GetGroupTable(this.Master);
			}
			return this.reportgroups[iSortFlg];
		}
		/// <summary>
		/// Returns the sheet's position in the frame's Sheet table, found by id. An unknown id maps
		/// to 0, so it shares the first sheet's group cache.
		/// </summary>
		private int GetWorkSheetSort(ReportFrame.SheetRow sr)
		{
			for(int i=0;i<this.reportframe.Sheet.Count;i++)
			{
				if(sr.sheet_id==this.reportframe.Sheet[i].sheet_id)
				{
					return i;
				}
			}
			return 0;
		}
		/// <summary>
		/// 根据PaperTemplateSheet中的工作表信息读取工作表
		/// </summary>
		/// <param name="sr"></param>
		/// <returns></returns>
		private jxl.Sheet FindWorksheetBySheet(ReportFrame.SheetRow sr)
		{
			if(this.reportformat==null)
			{
				return null;
			}
			for(int i=0;i<this.reportformat.Sheets.Length;i++)
			{
				if(this.reportformat.Sheets[i].getName()==sr.sheet_id)
				{
					return this.reportformat.Sheets[i];
				}
			}
			return null;
		}
		/// <summary>
		/// 根据工作表中的区域重加数据
		/// </summary>
		/// <param name="area"></param>
		/// <returns></returns>
		private System.Data.DataTable FindDatabindingByArea(ReportFrame.AreaRow area)
		{
			foreach(ReportFrame.DatabindingRow db in this.reportframe.Databinding)
			{
				if(area.result_id==db.Result_id)
				{
					return this.reportdata.Tables[db.Outdata_id];
				}
			}
			return null;
		}
		/// <summary>
		/// 获取主表数据
		/// </summary>
		/// <param name="sr"></param>
		/// <returns></returns>
		private System.Data.DataTable FindMasterBySheet(ReportFrame.SheetRow sr)
		{
			string rsid=this.FindAreaByID(sr.master_area).result_id;
			string restr=this.FindOutdataNameByResultID(rsid);
			if(""!=restr)
			{
				return this.reportdata.Tables[restr];
			}else{
				return null;
			}
			
		}
		#endregion

		#region search
		/// <summary>
		/// Returns the first matching binding's output table name, or an empty string when none
		/// matches; FindMasterBySheet treats that as no binding.
		/// </summary>
		private string FindOutdataNameByResultID(string resultid)
		{
			foreach(ReportFrame.DatabindingRow db in this.reportframe.Databinding)
			{
				if(resultid==db.Result_id)
				{
					return db.Outdata_id;
				}
			}
			return "";
		}
		
		/// <summary>
		/// 根据id获取PaperTemplateSheet的表信息
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		private ReportFrame.SheetRow FindSheetByID(string ID)
		{
			if(this.reportframe==null)
			{
				return null;
			}
			foreach(ReportFrame.SheetRow sr in this.reportframe.Sheet)
			{
				if(sr.sheet_id==ID)
				{
					return sr;
				}
			}
			return null;
		}
		/// <summary>
		/// 根据ID查找并返回一个区域（PaperTemplateArea的某一行）
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		private ReportFrame.AreaRow FindAreaByID(string ID)
		{
			if(this.reportframe==null)
			{
				return null;
			}
			foreach(ReportFrame.AreaRow ar in this.reportframe.Area)
			{
				if(ar.area_id==ID)
				{
					return ar;
				}
			}
			return null;
		}
		/// <summary>
		/// Two passes, count then fill, keep the areas in their original order. No match gives an
		/// empty array, which the foreach in DrawSheet simply skips.
		/// </summary>
		private ReportFrame.AreaRow[] FindAreasByResultID(ReportFrame.AreaRow[] areas,string resultid)
		{
			if(this.reportframe==null)
			{
				return null;
			}
			int i_count=0;
			foreach(ReportFrame.AreaRow ar in areas)
			{
				if(ar.result_id==resultid)
				{
					i_count++;
				}
			}
			ReportFrame.AreaRow[] rs=new ReportFrame.AreaRow[i_count];
			int j=0;
			for(int i=0;i<areas.Length;i++)
			{
				if(areas[i].result_id==resultid)
				{
					rs[j]=areas[i];
					j++;
				}
			}
			return rs;
		}
		/// <summary>
		/// The same count-then-fill selection, by area_mode. Callers read Length, so no match gives
		/// an empty array rather than null.
		/// </summary>
		private ReportFrame.AreaRow[] FindAreasByMode(ReportFrame.AreaRow[] areas,AreaMode mode)
		{
			if(this.reportframe==null)
			{
				return null;
			}
			int i_count=0;
			foreach(ReportFrame.AreaRow ar in areas)
			{
				if(ar.area_mode==(int)mode)
				{
					i_count++;
				}
			}
			ReportFrame.AreaRow[] rs=new ReportFrame.AreaRow[i_count];
			int j=0;
			for(int i=0;i<areas.Length;i++)
			{
				if(areas[i].area_mode==(int)mode)
				{
					rs[j]=areas[i];
					j++;
				}
			}
			return rs;
		}
		#endregion
		#region display
		/// <summary>
		/// Copies page setup, margins, print, protection and view settings from the template sheet;
		/// otherwise the new sheet would keep the settings it was created with.
		/// </summary>
		private void SetSheetSettings(jxl.write.WritableSheet dessheet,jxl.write.WritableSheet srcsheet)
		{
			dessheet.Settings.Orientation=srcsheet.Settings.Orientation;
			dessheet.Settings.PaperSize=srcsheet.Settings.PaperSize;
			dessheet.Settings.FitToPages=srcsheet.Settings.FitToPages;
			dessheet.Settings.PageStart=srcsheet.Settings.PageStart;
			dessheet.Settings.FitWidth=srcsheet.Settings.FitWidth;
			dessheet.Settings.FitHeight=srcsheet.Settings.FitHeight;
			dessheet.Settings.HorizontalPrintResolution=srcsheet.Settings.HorizontalPrintResolution;
			dessheet.Settings.VerticalPrintResolution=srcsheet.Settings.VerticalPrintResolution;
			dessheet.Settings.HeaderMargin=srcsheet.Settings.HeaderMargin;
			dessheet.Settings.ScaleFactor=srcsheet.Settings.ScaleFactor;
			dessheet.Settings.LeftMargin=srcsheet.Settings.LeftMargin;
			dessheet.Settings.RightMargin=srcsheet.Settings.RightMargin;
			dessheet.Settings.TopMargin=srcsheet.Settings.TopMargin;
			dessheet.Settings.BottomMargin=srcsheet.Settings.BottomMargin;
			dessheet.Settings.Protected=srcsheet.Settings.Protected;
			dessheet.Settings.Hidden=srcsheet.Settings.Hidden;
			dessheet.Settings.FooterMargin=srcsheet.Settings.FooterMargin;
			dessheet.Settings.Password=srcsheet.Settings.Password;
			dessheet.Settings.PasswordHash=srcsheet.Settings.PasswordHash;
			dessheet.Settings.DefaultColumnWidth=srcsheet.Settings.DefaultColumnWidth;
			dessheet.Settings.DefaultRowHeight=srcsheet.Settings.DefaultRowHeight;
			dessheet.Settings.ZoomFactor=srcsheet.Settings.ZoomFactor;
			dessheet.Settings.ShowGridLines=srcsheet.Settings.ShowGridLines;
			dessheet.Settings.DisplayZeroValues=srcsheet.Settings.DisplayZeroValues;
			dessheet.Settings.HorizontalFreeze=srcsheet.Settings.HorizontalFreeze;
			dessheet.Settings.VerticalFreeze=srcsheet.Settings.VerticalFreeze;
			dessheet.Settings.HorizontalCentre=srcsheet.Settings.HorizontalCentre;
			dessheet.Settings.VerticalCentre=srcsheet.Settings.VerticalCentre;
			dessheet.Settings.Copies=srcsheet.Settings.Copies;
			dessheet.Settings.Footer=srcsheet.Settings.Footer;
		}

		#endregion
		#endregion


		#region 属性声明
		
		/// <summary>
		/// Projected master rows for the sheet being drawn. BuildMasterArea replaces it for each
		/// sheet, and GetGroupList and DrawSheet read it.
		/// </summary>
		private DataTable Master;
		private DataSet reportdata;
		private ReportFrame reportframe;
		/// <summary>
		/// Template workbook, which Build copies into reportfile.
		/// </summary>
		private jxl.Workbook reportformat;
		
		/// <summary>
		/// One group list per frame sheet, indexed by sheet position and kept for the builder's
		/// lifetime.
		/// </summary>
		private ReportGroupList[] reportgroups;
		/// <summary>
		/// Output workbook, created by Build(string) and closed at the end of that call.
		/// </summary>
		private jxl.write.WritableWorkbook reportfile;

		public DataSet ReportData
		{
			get
			{
				return this.reportdata;
			}
			set
			{
				this.reportdata=value;
			}
		}
		/// <summary>
		/// reportgroups keeps the length set in the constructor, so a frame set here should not
		/// have more sheets than the one the builder was created with.
		/// </summary>
		public ReportFrame ReportFrame
		{
			get
			{
				return this.reportframe;
			}
			set
			{
				this.reportframe=value;
			}
		}
		public jxl.Workbook ReportFormat
		{
			get
			{
				return this.reportformat;
			}
			set
			{
				this.reportformat=value;
			}
		}
		#endregion
	}
}
