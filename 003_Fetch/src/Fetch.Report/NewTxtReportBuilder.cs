/*
 * Exports report data to a text file or an XML file, following a report frame definition. Build
 * first fills ReportData: each outside data definition is handed to a provider, and the result is
 * then run through the data bindings by NewReportDataBuilder. After that, every TxtFile row with
 * FileID "TXTFile" or "XMLFile" is drawn area by area. Detail areas that name a MasterArea get
 * only the rows matching a master row, filtered through GetAreaData, GetAreaFilter and
 * GetFilterString. The current file rows and the writer sw are shared fields, so they must be set
 * by DrawTXTFile or DrawXMLFile before any area is drawn.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;
using Salary.Common.Context;
using Salary.DataAccess;
using Fetch.Common;


namespace Fetch.Report
{
	public class NewTxtReportBuilder
	{
		/// <summary>
		/// Holds the built tables; areas look them up by their DataSource name.
		/// </summary>
		private DataSet ReportData;
		private NewTxtReportFrame txtFrame;
		private NewTxtReportFrame.OutsideDatasRow OutsideDatas;
		private NewTxtReportFrame.DataBindingsRow DataBindings;
		internal string DataProviderDefinesFile;
		/// <summary>
		/// Open only while DrawTXTFile runs; WriteLine writes through it.
		/// </summary>
		private StreamWriter sw=null;
		private long BytesPerWrite=1000000L;

		/// <summary>
		/// Once set, these stay set for later calls; GetAreaData uses them to pick which file's
		/// areas hold a master area.
		/// </summary>
		NewTxtReportFrame.TxtFileRow currentXMLFile;
		NewTxtReportFrame.TxtFileRow currentTxtFile;

		/// <summary>
		/// Uses row 0 of the OutsideDatas and DataBindings tables, so each must have at least one
		/// row or the indexers throw.
		/// </summary>
		public NewTxtReportBuilder(NewTxtReportFrame Reportframe, string dataProviderDefinesFile)
		{
			DataProviderDefinesFile = dataProviderDefinesFile;
			txtFrame = Reportframe;
			OutsideDatas = txtFrame.OutsideDatas[0];
			DataBindings=txtFrame.DataBindings[0];
			ReportData = new DataSet();
		}

		/// <summary>
		/// Returns the first Report row, or null when the table is empty.
		/// </summary>
		public NewTxtReportFrame.ReportRow GetReport()
		{
			foreach(NewTxtReportFrame.ReportRow R in txtFrame.Report)
				return R;

			return null;
		}

		/// <summary>
		/// dir is a path without an extension, and each drawn file adds one to it, so the
		/// extensions pile up: "out" becomes "out.txt", then "out.txt.xml" if an XML file follows.
		/// Rows with any other FileID are skipped. The last path is returned.
		/// </summary>
		public string Build(Context context,RuntimeInfo info,string dir)
		{
			BuildInsideData(context,info);

			if( ReportData == null || txtFrame == null) return dir;

			foreach (NewTxtReportFrame.TxtFileRow txtFile in txtFrame.TxtFile)
			{
				if (txtFile.FileID == "TXTFile")
				{
					dir += ".txt";
					dir=DrawTXTFile(context, txtFile, dir);
				}
				else if(txtFile.FileID == "XMLFile")
				{
					dir += ".xml";
					dir= DrawXMLFile(context, txtFile, dir);
				}

			}
			return dir;
		}

		/// <summary>
		/// 数据建立
		/// </summary>
		private void BuildInsideData(Context context,RuntimeInfo info)
		{			
			NewTxtReportFrame.DataBindingRow[] bindArray= DataBindings.GetDataBindingRows();
			ArrayList alist=new ArrayList();
			for(int i=0;i<bindArray.Length;i++)
			{
				alist.Add(bindArray[i]);
			}
			// BuildOutData runs first; its DataSet and ReportData both go to the builder along
			// with the binding rows.
			NewReportDataBuilder builder=new NewReportDataBuilder(BuildOutData(context,info),ReportData, context);
			builder.Build((NewTxtReportFrame.DataBindingRow[])alist.ToArray(typeof(NewTxtReportFrame.DataBindingRow)));
		}

		/// <summary>
		/// 建立外部数据
		/// </summary>
		private DataSet BuildOutData(Context context,RuntimeInfo info)
		{
			DataSet outsideData=new DataSet();

			NewIReportDataProvider prov;

			NewTxtReportFrame.OutsideDataRow[] outsiderows=OutsideDatas.GetOutsideDataRows();
			foreach(NewTxtReportFrame.OutsideDataRow providerdefine in outsiderows)
			{
				// The provider is chosen by each row's DataType, and every provider receives the
				// same outsideData DataSet.
				prov = NewReportProviderManager.GetProvider(providerdefine.DataType, DataProviderDefinesFile);
				prov.BuildData(outsideData, txtFrame, providerdefine, context, info);
			}
			return outsideData;
		}

		/// <summary>
		/// FileMode.Create replaces any existing file. Top-level areas are drawn once with no
		/// parent row. A detail area is drawn once per row of its master area; if the master has no
		/// DataSource, the detail writes nothing.
		/// </summary>
		private string DrawTXTFile(Context context, NewTxtReportFrame.TxtFileRow txtFile, string dir)
		{
			currentTxtFile = txtFile;
			FileStream fileStream = new FileStream(dir, FileMode.Create, FileAccess.Write);
			sw = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding(936));

			foreach (NewTxtReportFrame.AreaRow area in currentTxtFile.GetAreaRows())
			{
				if (area.MasterArea == "")
				{
					DrawArea(context, area, null, 0);
				}
				else
				{
					NewTxtReportFrame.AreaRow masterArea = GetAreaByName(currentTxtFile,area.MasterArea);
					if (!masterArea.IsDataSourceNull())
					{
						foreach (System.Data.DataRow masterRow in GetAreaData(masterArea, null))
						{
							DrawArea(context, area, masterRow, 0);
						}
					}
				}
			}

			// Closing the StreamWriter flushes the buffered text; it must happen before the stream
			// is closed, or the text is lost.
			sw.Close();
			fileStream.Close();
			return dir;
		}

		/// <summary>
		/// Each area becomes a SEGMENT element with NAME and DESCRIPTION attributes. It is added
		/// under ROOT only when DrawXMLArea returns it, which means the area had rows.
		/// </summary>
		private string DrawXMLFile(Context context, NewTxtReportFrame.TxtFileRow xmlFile, string dir)
		{
			currentXMLFile = xmlFile;

			XmlDocument root = new XmlDocument();
			XmlProcessingInstruction xmldesc = root.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"GBK\"");
			root.AppendChild(xmldesc);
			XmlElement xmlrootelem = root.CreateElement("ROOT");

			foreach (NewTxtReportFrame.AreaRow area in currentXMLFile.GetAreaRows())
			{
				XmlElement xmlsegelem = root.CreateElement("SEGMENT");
				XmlAttribute segname = root.CreateAttribute("NAME");
				segname.Value = area.XMLNodeName;
				xmlsegelem.Attributes.Append(segname);
				XmlAttribute segdesc = root.CreateAttribute("DESCRIPTION");
				segdesc.Value = area.XMLNodeDESCRIPTION;
				xmlsegelem.Attributes.Append(segdesc);

				XmlElement myele = DrawXMLArea(context, area, xmlsegelem, root, null);
				if (myele!=null)
				{
					xmlrootelem.AppendChild(myele);
				}
			}
			root.AppendChild(xmlrootelem);
			// Save overwrites any file at dir.
			root.Save(dir);
			return dir;
		}

		/// <summary>
		/// Appends one RECORDS element holding a RECORD per data row to ParentArea and returns
		/// ParentArea. Each RECORD holds an ATTRIBUTE per Map row, whose text is the formatted
		/// field value. Returns null when the area has no DataSource or no rows.
		/// </summary>
		private XmlElement DrawXMLArea(Context context, NewTxtReportFrame.AreaRow ar, XmlElement ParentArea, XmlDocument root, DataRow ParentAreaDataRow)
		{
			if (!ar.IsDataSourceNull())
			{
				System.Data.DataRow[] datas;
				datas = GetAreaData(ar, ParentAreaDataRow);

				if (datas == null || datas.Length == 0)
				{
					return null;
				}

				XmlElement records = root.CreateElement("RECORDS");
				foreach (System.Data.DataRow dro in datas) 
				{
					XmlElement record = root.CreateElement("RECORD");
					foreach (NewTxtReportFrame.MapRow map in ar.GetMapRows())
					{
						XmlElement maplp = root.CreateElement("ATTRIBUTE");
						XmlAttribute mapname = root.CreateAttribute("Name");
						mapname.Value = map.XMLNodeName;
						maplp.Attributes.Append(mapname);
						XmlAttribute maptype = root.CreateAttribute("TYPE");
						maptype.Value = map.XMLNodeTYPE;
						maplp.Attributes.Append(maptype);
						XmlAttribute mapdesc = root.CreateAttribute("DESCRIPTION");
						mapdesc.Value = map.XMLNodeDESCRIPTION;
						maplp.Attributes.Append(mapdesc);

						string FieldID=map.FieldID;
						string format="";
						if(!map.IsNull("Format"))
						{
							format=map.Format;
						}

						object o=null;
						if(FieldID!="")
						{
							if(!dro.Table.Columns.Contains(FieldID))
							{
								throw new Exception("配置文件错误，区域"+ar.RowID+"的Map中引用到的列"+FieldID+"在数据源中不存在");								
							}
							o=dro[FieldID];
						}

						// Here DBNull becomes an empty string; the text writer uses a single space
						// instead.
						if(o is DBNull) o="";

						if(!(o is string))
						{
							if(format!=null&&format!="")
							{
								if(o is decimal)
								{
									o=((decimal)o).ToString(format);
								}
								else if(o is int)
								{
									o=((int)o).ToString(format);
								}
								else if(o is long)
								{
									o=((long)o).ToString(format);
								}
								else if(o is DateTime)
								{
									o=((DateTime)o).ToString(format);
								}
								else 
								{
									o=o.ToString();
								}
							}
							else 
							{
								// With no Format, dates are written as yyyy-MM-dd and decimals
								// rounded to two places. decimal.Round rounds halves to even, so
								// 1.005 gives "1.00" and 1.015 gives "1.02".
								if(o is DateTime)
								{
									o=((DateTime)o).ToString("yyyy-MM-dd");	
								}
								else if(o is decimal)
								{
									decimal sm =(decimal)o;		
									o=decimal.Round(sm,2).ToString();
								}
								else 
								{
									o=o.ToString();
								}
							}
						}
						maplp.InnerText = o.ToString();
						record.AppendChild(maplp);
					}

					records.AppendChild(record);
				}
				ParentArea.AppendChild(records);

				return ParentArea;
			}

			return null;
		}


		/// <summary>
		/// Looks up the area named by the file's MasterArea.
		/// </summary>
		private NewTxtReportFrame.AreaRow GetAreaBySheet(NewTxtReportFrame.TxtFileRow sr)
		{
			string name = sr.MasterArea;
			return GetAreaByName(sr,name);
		}

		/// <summary>
		/// Linear search on RowID. The first match wins, and no match throws a configuration error.
		/// </summary>
		private NewTxtReportFrame.AreaRow GetAreaByName(NewTxtReportFrame.TxtFileRow sr, string name)
		{
			foreach(NewTxtReportFrame.AreaRow area in sr.GetAreaRows())
			{
				if (area.RowID==name)
				{
					return area;
				}
			}
			throw new Exception("配置文件错误，文本区域："+name+"不存在");
		}

		/// <summary>
		/// Returns false when the area's data source yields no rows, otherwise true. An area
		/// without a DataSource writes nothing.
		/// </summary>
		private bool DrawArea(Context context, NewTxtReportFrame.AreaRow area, System.Data.DataRow ParentAreaDataRow, int parentCol)
		{
			if (!area.IsDataSourceNull())
			{
				System.Data.DataRow[] datas;
				datas = GetAreaData(area, ParentAreaDataRow);
				
				if (datas == null || datas.Length == 0)
				{
					return false;
				}

				DrawArea(context, area, parentCol, ParentAreaDataRow, datas);
			}
			else
			{
				DrawArea(context, area, parentCol, ParentAreaDataRow, null);
			}
			return true;
		}

		/// <summary>
		/// Joins the text of all rows and writes it in a single call per area.
		/// </summary>
		private void DrawArea(Context context, NewTxtReportFrame.AreaRow area, int parentCol, System.Data.DataRow ParentAreaDataRow, System.Data.DataRow[] datas)
		{
			if(!area.IsDataSourceNull())
			{
				
				StringBuilder sb=new StringBuilder();
				for (int m = 0; m < datas.Length; m++)
				{
					sb.Append(WriteRows(area,datas[m]));
				}
				WriteLine(sb.ToString());
			}
		}

		/// <summary>
		/// 获取区域数据
		/// </summary>
		private System.Data.DataRow[] GetAreaData(NewTxtReportFrame.AreaRow area,System.Data.DataRow parentRow)
		{
			string filter = "";
			DataTable wholedata = ReportData.Tables[area.DataSource];
			if (!area.IsMasterAreaNull() && area.MasterArea != "")
			{				
				NewTxtReportFrame.TxtFileRow ownerFile = (currentXMLFile != null && Array.IndexOf(currentXMLFile.GetAreaRows(), area) >= 0) ? currentXMLFile : currentTxtFile;
				NewTxtReportFrame.AreaRow masterArea = GetAreaByName(ownerFile, area.MasterArea);
				string[] masterKeys = GetAreaFilter(masterArea);
				filter = masterKeys == null ? "" : GetFilterString(parentRow,masterKeys);
			}
			if (!ReportData.Tables.Contains(area.DataSource))
			{
				return new System.Data.DataRow[0];
			}

			System.Data.DataRow[] datas = wholedata.Select(filter);
			return datas;
		}

		/// <summary>
		/// RelateWith such as "Maste(EmpID|DeptID,Other)" loses "Maste(" and the trailing ")" to
		/// give "EmpID|DeptID,Other". Only the part before the first comma is kept, and it is split
		/// on "|" into ["EmpID","DeptID"]. If nothing remains, null is returned and no filter is
		/// applied.
		/// </summary>
		private string[] GetAreaFilter(NewTxtReportFrame.AreaRow area)
		{
			NewTxtReportFrame.DataBindingRow binding = GetDataBindingByName(area.DataSource);
			if (binding == null)
			{
				throw new Exception("报表配置文件错误，数据源："+area.DataSource+"不存在，该数据源被" + area.RowID +"引用");
			}
			string masterName = binding.RelateWith.Replace("Maste(","").TrimEnd(')');

			if (masterName.Length == 0)
			{
				return null;
			}

			return masterName.Split(',')[0].Split('|');
		}

		/// <summary>
		/// 获取数据绑定
		/// </summary>
		private NewTxtReportFrame.DataBindingRow GetDataBindingByName(string DataBindingName)
		{
			// Matches on InsideData, and the first match is returned.
			foreach (NewTxtReportFrame.DataBindingRow bind in txtFrame.DataBinding)
			{
				if (bind.InsideData == DataBindingName)
				{
					return bind;
				}
			}
			return null;
		}

		/// <summary>
		/// 获取过滤条件
		/// </summary>
		private string GetFilterString(DataRow MasteData, string[] MasteKeys)
		{
			string[] conditions=new string[MasteKeys.Length];
			for (int i = 0; i < MasteKeys.Length; i++)
			{
				string key = MasteKeys[i];
				if (key == "")
				{
					return "1=1";
				}

				if( MasteData.Table.Columns[key].DataType == typeof(int) ||
					MasteData.Table.Columns[key].DataType == typeof(long))
				{
					conditions[i] = key + " = " + MasteData[key].ToString();				
				}
				else if( MasteData.Table.Columns[key].DataType == typeof(string))
				{
					conditions[i] = key + " = '" + MasteData[key].ToString().Replace("'", "''") +"'";							
				}
				else if( MasteData.Table.Columns[key].DataType == typeof(DateTime))
				{
					conditions[i] = key + " = '" + DateFormat.Format((DateTime)MasteData[key], "yyyy-MM-dd")+"'";
				}
				else
				{
					conditions[i] = key + " = '" + MasteData[key].ToString().Replace("'", "''")+"'";							
				}
			}

			return string.Join(" and ", conditions);
		}

		/// <summary>
		/// Builds one record from the area's Map rows. DBNull becomes a space, and dates without a
		/// Format become "yyyy年M月d日". An empty value is replaced by one space so the field keeps
		/// its place. FieldHead and FieldEnd wrap each value, so 5 with "[" and "]" gives "[5]".
		/// </summary>
		private string WriteRows(NewTxtReportFrame.AreaRow area, DataRow row)
		{
			string fieldtext="";
			DataRow[] rows=area.GetMapRows();
			foreach(DataRow r in rows)
			{
				string fieldid=(string)r["FieldID"];
				
				string format="";
				string fieldHead="";
				string fieldEnd="";

				if(!r.IsNull("Format"))
				{
					format=(string)r["Format"];
				}
				
				if(!r.IsNull("FieldHead"))
				{
					fieldHead=(string)r["FieldHead"];
				}

				if(!r.IsNull("FieldEnd"))
				{
					fieldEnd=(string)r["FieldEnd"];
				}
				object o=null;
				if(fieldid!="")
				{
					if(!row.Table.Columns.Contains(fieldid))
					{
						throw new Exception("配置文件错误，区域"+area.RowID+"的Map中引用到的列"+fieldid+"在数据源中不存在");								
					}
					o=row[fieldid];
				}

				if(o is DBNull) o=" ";

				if(!(o is string))
				{
					if(format!=null&&format!="")
					{
						if(o is decimal)
						{
							o=((decimal)o).ToString(format);
						}
						else if(o is int)
						{
							o=((int)o).ToString(format);
						}
						else if(o is long)
						{
							o=((long)o).ToString(format);
						}
						else if(o is DateTime)
						{
							o=((DateTime)o).ToString(format);
						}
						else 
						{
							o=o.ToString();
						}
					}
					else 
					{
						if(o is DateTime)
						{
							o=((DateTime)o).ToString("yyyy年M月d日");	
						}
						else 
						{
							o=o.ToString();
						}
					}
				}
				if((string)o!="")
				{
					if(fieldHead!="")
					{
						o=fieldHead+o;
					}

					if(fieldEnd!="")
					{
						o=o+fieldEnd;
					}
				}
				else
				{
					o=" ";
					if(fieldHead!="")
					{
						o=fieldHead+o;
					}

					if(fieldEnd!="")
					{
						o=o+fieldEnd;
					}
				}
				fieldtext+=o;
			}

			// The configuration stores a line break as the literal four characters backslash, r,
			// backslash, n; that text is turned into a real CRLF, and any other RowHead or RowTail
			// is inserted as written.
			if(area.RowHead.ToString()=="\\r\\n")
			{
				fieldtext="\r\n"+fieldtext;
			}
			else
			{
				fieldtext=area.RowHead+fieldtext;
			}

			if(area.RowTail.ToString()=="\\r\\n")
			{
				fieldtext=fieldtext+"\r\n";				
			}
			else
			{
				fieldtext=fieldtext+area.RowTail;				
			}

			return fieldtext;				
		}

		/// <summary>
		/// Adds no newline, so line breaks come only from RowHead and RowTail.
		/// </summary>
		private void WriteLine(string line)
		{
			sw.Write(line);
		}
	}
}
