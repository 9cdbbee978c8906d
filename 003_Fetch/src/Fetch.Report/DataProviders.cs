/*
 * Builds the report's source tables: a provider named in an XML config file is created by
 * reflection, and each provider's BuildData adds data to the BaseData DataSet, mostly as a table
 * named after the outside data row's DataName. NewReportProviderManager holds process-wide static
 * state: the resolved application root behind ReportFilePath, and the provider-name-to-class map,
 * which is read once from the first config file passed to GetProvider. Query-based providers parse
 * a query or compare definition, run it with the caller's RuntimeInfo and pass the first or every
 * result through QueryResultTanslate. That method turns enum, department and etype codes into
 * display text. Other providers parse tab-separated text or run a fixed SQL statement. Several
 * providers change fields on the shared RuntimeInfo before querying, and those changes stay
 * visible to the caller and to any later provider given the same object.
 */
namespace Fetch.Report
{
	using System;
	using System.Web;
	using System.Data;
	using System.Xml;
	using Salary.Common.Context;
	using System.Windows.Forms;
	using Salary.DataAccess;
	using Salary.Query;
	using Salary.Common;
	using System.IO;
	using static Salary.Common.Time.TimeScope;
    using Salary.Common.Time;

	/// <summary>
	/// Static helpers shared by every provider: report config folder resolution, provider lookup
	/// and query result conversion.
	/// </summary>
	public class NewReportProviderManager
	{
        /// <summary>
        /// Resolves the application root once and caches it in applicationFilePath, then returns
        /// its Documents_and_Settings\All_users\ReportConfig subfolder. The root comes from the
        /// "root" entry of the ApplicationFilePath config section if that entry exists. Otherwise
        /// it is a sibling folder named SalaryApplicationFiles next to the web application or
        /// executable folder. The folder is created only on the call that resolves the root; later
        /// calls only build the path string.
        /// </summary>
        public static string ReportFilePath{
            get{
                // Null or empty means the root has not been resolved yet in this process.
                if ( applicationFilePath == "" || applicationFilePath == null)
                {
                    // The section object is cast to IDictionary, so a section handler that returns
                    // another type makes this cast throw InvalidCastException.
                    System.Collections.IDictionary dict = (System.Collections.IDictionary)System.Configuration.ConfigurationSettings.GetConfig("ApplicationFilePath");
                    if (dict != null)
                    {
                        object me = dict["root"]; 
                        if (me != null)
                        {
                            // The configured root is cached exactly as given, so later calls
                            // append the subfolder to it directly without any trailing-separator
                            // handling.
                            applicationFilePath = (string)me;
                            string theConfigUserPath = applicationFilePath + @"\Documents_and_Settings\All_users\ReportConfig";
                            if ( !System.IO.Directory.Exists(theConfigUserPath) )
                            {
                                System.IO.Directory.CreateDirectory(theConfigUserPath);
                            }
                            return theConfigUserPath;
                        }
                    }

                    string endPath;
                    //先判断iis方式
                    if ( HttpContext.Current != null && HttpContext.Current.Request != null )
                    {
                        // A live request means the code is hosted in a web application, so the
                        // site's physical folder is the base rather than the process startup
                        // folder.
                        endPath = HttpContext.Current.Request.PhysicalApplicationPath;
                    }
                    else
                    {
                        // Outside a web request, for example in a desktop client, the startup
                        // folder of the executable is used.
                        endPath = Application.StartupPath;
                    }
                    string temp;
                    // The trailing backslash is removed first so that LastIndexOf finds the
                    // separator before the last folder name. For example, "D:\Web\App\" becomes
                    // "D:\Web\App", and the next step yields "D:\Web\SalaryApplicationFiles".
                    if(endPath.EndsWith(@"\"))
                    {
                        temp = endPath.Substring(0,endPath.Length-1);
                    }
                    else
                    {
                        temp = endPath;
                    }
                    // A path with no backslash makes LastIndexOf return -1, and Substring then
                    // throws ArgumentOutOfRangeException.
                    applicationFilePath = temp.Substring(0,temp.LastIndexOf(@"\"))+ @"\SalaryApplicationFiles";
                    string theAllUserPath = applicationFilePath + @"\Documents_and_Settings\All_users\ReportConfig";
                    if ( !System.IO.Directory.Exists(theAllUserPath) )
                    {
                        System.IO.Directory.CreateDirectory(theAllUserPath);
                    }

                    return theAllUserPath;
                }
                else
                {
                    // Cached branch: the directory is not checked or recreated here.
                    return applicationFilePath + @"\Documents_and_Settings\All_users\ReportConfig";
                }
            }
        }

		#region 声明


		/// <summary>
		/// Holds the root folder, not the ReportConfig subfolder; ReportFilePath adds that suffix
		/// on each call.
		/// </summary>
		private static string applicationFilePath;
		#endregion
		/// <summary>
		/// Returns a new provider instance for ProviderName. The map is loaded from configFile only
		/// when it is still null, so the configFile argument of every later call is ignored.
		/// Type.GetType needs an assembly-qualified name unless the type lives in the calling
		/// assembly or mscorlib. An unknown provider name gives a null class name, and the call
		/// then fails instead of returning null.
		/// </summary>
		internal static NewIReportDataProvider GetProvider(string ProviderName,string configFile)
		{
			if(providerdefines == null)
			{
				providerdefines = GetDataProviderDefines(configFile);
			}
			string classname = providerdefines[ProviderName];
			Type t = Type.GetType(classname);
			// CreateInstance with these flags calls the type's parameterless constructor,
			// including a non-public one.
			return (NewIReportDataProvider)t.InvokeMember(null,System.Reflection.BindingFlags.CreateInstance|System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.NonPublic| System.Reflection.BindingFlags.DeclaredOnly, null,null,null);
		}

		/// <summary>
		/// Process-wide cache of provider Name to Class pairs; it is filled by the first
		/// GetProvider call.
		/// </summary>
		private static System.Collections.Specialized.NameValueCollection providerdefines = null;

		#region Private方法
		/// <summary>
		/// Reads every Provider element anywhere in the file into a Name-to-Class collection. A
		/// missing Name or Class attribute throws NullReferenceException. If a name appears twice,
		/// NameValueCollection returns both class names joined by a comma, which Type.GetType
		/// cannot resolve.
		/// </summary>
		private static System.Collections.Specialized.NameValueCollection GetDataProviderDefines(string config)
		{
			System.Collections.Specialized.NameValueCollection rt = new System.Collections.Specialized.NameValueCollection();

			XmlDocument dom = new XmlDocument();
					
			// A missing file is reported with its path in an ApplicationException instead of a
			// file-not-found error from the XML reader.
			if(!System.IO.File.Exists(config))
			{
				throw new System.ApplicationException("没有找到配置文件："+config);
			}
            XmlTextReader reader = new XmlTextReader(config);
            // With no resolver, external DTDs or entities named in the file are not fetched during
            // Load.
            reader.XmlResolver = null;
			dom.Load(reader);
			XmlNodeList nl = dom.GetElementsByTagName("Provider");
			foreach(XmlNode node in nl)
			{
				rt.Add(node.Attributes["Name"].Value,node.Attributes["Class"].Value);
			}
			return rt;
		}

		/// <summary>
		/// Converts a query result into a new DataTable named tableName. Column i is assumed to
		/// belong to item i. For each item, the column type is set to string when the item's values
		/// will be replaced by text, EnumFieldIndex is recorded on items whose EnumField names this
		/// column, and the column is renamed to the item title. Rows are then copied with enum,
		/// super_dept, super_sec and etype_id values translated.
		/// </summary>
		public static System.Data.DataTable QueryResultTanslate(Salary.Query.QueryResult qr,string tableName,Salary.DataAccess.RuntimeInfo Info,Salary.Common.Context.Context context)
		{
			System.Data.DataTable dt;
			// Clone copies only the schema, with no rows. This matters because a column's DataType
			// can only be changed while the table holds no data.
			dt = qr.DataMatrix.Clone();
			dt.TableName = tableName;
			
			for(int i=0;i<qr.Items.Length;i++)
			{
				string col = qr.Items[i].Title;
				if ( col == null || col == "" ) 
				{
					// An untitled item gets a positional name, so the third item becomes "Col2".
					// Two items with the same title make the rename throw DuplicateNameException.
					col = "Col" + i;
				}
				// These values are replaced by translated text in the row loop below, so the
				// column must accept strings even if the source column was numeric.
				if ( (qr.Items[i].Enum != null) || ( qr.Items[i].Expression.Exp == "super_dept" ) || (qr.Items[i].Expression.Exp == "super_sec")) 
				{
					dt.Columns[i].DataType = typeof(System.String);
				}
				else if ( qr.Items[i].Expression.Exp == "etype_id" )
				{
					// etype_id values become etype names in the row loop, so this column also
					// needs to hold text.
					dt.Columns[i].DataType = typeof(System.String);
				}
				//如果这里枚举的字段，也是一个查询显示字段，那么需要加载他的枚举序列。
				for(int j=0;j<qr.Items.Length;j++)
				{
					// Matches either the bare field name or the "ext."-prefixed form against the
					// column's original name. That is why the column is only renamed to its title
					// after this loop.
					if ( qr.Items[j].EnumField == dt.Columns[i].ColumnName || "ext."+qr.Items[j].EnumField == dt.Columns[i].ColumnName )
					{
						qr.Items[j].EnumFieldIndex = i;
					}
				}
				dt.Columns[i].ColumnName = col;
			}
			for(int i=0;i<qr.DataMatrix.Rows.Count;i++)
			{
				// The array has one slot per source column; only the slots at item positions are
				// filled.
				object[] objs = new object[qr.DataMatrix.Columns.Count];
				
				for(int j=0;j<qr.Items.Length;j++)
				{
					if ( (qr.Items[j].Enum != null) || ( qr.Items[j].Expression.Exp == "super_dept" ) || (qr.Items[j].Expression.Exp == "super_sec")) 
					{
                        // An empty translation means no display text was found, so the raw stored
                        // value is kept instead.
                        string retEnumValue = qr.GetPublicTranslate(i,j,Info,context);
                        if ( retEnumValue == "" )
                        {
                            objs[j] = qr.DataMatrix.Rows[i][j];
						}
						else
						{
                            objs[j] = retEnumValue;
						}
					}
					else if ( qr.Items[j].Expression.Exp == "etype_id" )
					{
						// Reads the column named etype_id, not position j. The unboxing cast
						// requires a non-null boxed Int32 and throws otherwise.
						int etypeid = (int)qr.DataMatrix.Rows[i]["etype_id"];
						Salary.Common.Etype.EtypeData etypedata = Salary.Common.Etype.EtypeHelper.GetEtypeData(etypeid);
						if ( etypedata != null )
						{
							objs[j] = etypedata.Name;
						}
						else
						{
							// An etype that cannot be found keeps its number as text, so 12
							// becomes "12".
							objs[j] = etypeid.ToString();
						}
					}
					else
					{
						objs[j] = qr.DataMatrix.Rows[i][j];
					}
				}

				dt.Rows.Add(objs);
			}
			return dt;
		}

        #endregion
	}



	/// <summary>
	/// Provider whose DataDetail holds the inner XML of a query definition. It runs the query for a
	/// month time unit and adds the first result as a table.
	/// </summary>
	public class XmlNodeDefineQuery:NewIReportDataProvider
	{
        public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            XmlDocument dom = new XmlDocument();
            // Wrapping gives the fragment a single root element with a default namespace, so
            // LoadXml accepts a definition made of several top-level elements.
            string queryXmlString = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + outsidedatadefine.DataDetail + "</QueryXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(q, node, context);
            // 修正是年度数据查询时，本月数据问题也需要查询
            if (q.QueryInstances[0].ExtTable == "" && Info.AddtionalCondition.Exp.IndexOf("ext") >= 0)
            {
                // Info belongs to the caller, so clearing the condition here also affects later
                // users of the same object. IndexOf matches "ext" anywhere in the expression, for
                // example "ext.c01 > 0". QueryInstances[0] assumes the parsed query has at least
                // one instance.
                Info.AddtionalCondition.Exp = "";
            }
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            // With no results, missing read permissions are treated as an error listing each
            // missing permission on its own line. With no results and no missing permissions,
            // nothing is added to BaseData.
            if ( qcc.Count == 0 )
            {
                if( query.PurviewLack.Length == 0 )
                {
                    return ;
                }
                else
                {
                    throw new ApplicationException("缺少对数据的读取权限：" + String.Join("\r\n", query.PurviewLack));
                }
            }

            // Only the first result is used. Adding a table whose DataName already exists in
            // BaseData throws DuplicateNameException.
            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatadefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }

        /// <summary>
        /// Text-frame variant. Unlike the report-frame overload, it leaves Info.AddtionalCondition
        /// unchanged before running the query.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            XmlDocument dom = new XmlDocument();
            string queryXmlString = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + outsidedatedefine.DataDetail + "</QueryXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(q, node, context);
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            if ( qcc.Count == 0 )
            {
                if( query.PurviewLack.Length == 0 )
                {
                    return ;
                }
                else
                {
                    throw new ApplicationException("缺少对数据的读取权限：" + String.Join("\r\n", query.PurviewLack));
                }
            }

            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatedefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        
        }
	}

    /// <summary>
    /// Same as XmlNodeDefineQuery, except that the report-frame overload also removes the employee
    /// ID list from Info, so the query is not limited to those employees.
    /// </summary>
    public class XmlNodeDefineQueryAllEmp : NewIReportDataProvider
    {
        public string Define;
        #region IReportDataProvider 成员
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            XmlDocument dom = new XmlDocument();
            string queryXmlString = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + outsidedatadefine.DataDetail + "</QueryXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(q, node, context);
            // 修正是年度数据查询时，本月数据问题也需要查询
            if (q.QueryInstances[0].ExtTable == "" && Info.AddtionalCondition.Exp.IndexOf("ext") >= 0)
            {
                Info.AddtionalCondition.Exp = "";
            }
            // Setting EmpIDs to null changes the caller's Info, so the list is gone for anything
            // that runs after this provider.
            if ( Info.EmpIDs != null )
            {
                //是排除人员
                Info.EmpIDs = null;
            }
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            if ( qcc.Count == 0 )
            {
                if( query.PurviewLack.Length == 0 )
                {
                    return ;
                }
                else
                {
                    throw new ApplicationException("缺少对数据的读取权限：" + String.Join("\r\n", query.PurviewLack));
                }
            }

            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatadefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }

        /// <summary>
        /// Text-frame variant. It neither clears EmpIDs nor the additional condition, so it runs
        /// with the caller's filters as they are.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            XmlDocument dom = new XmlDocument();
            string queryXmlString = "<QueryXmlDefine xmlns=\"http://tempuri.org/QueryXmlDefine.xsd\" >" + outsidedatedefine.DataDetail + "</QueryXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(q, node, context);
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            if ( qcc.Count == 0 )
            {
                if( query.PurviewLack.Length == 0 )
                {
                    return ;
                }
                else
                {
                    throw new ApplicationException("缺少对数据的读取权限：" + String.Join("\r\n", query.PurviewLack));
                }
            }

            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatedefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }
        #endregion
    }


	/// <summary>
	/// Passes DataDetail as a string to the string overload of GetQuery. If there are no results it
	/// returns without the permission check the XML node providers make. The text-frame overload is
	/// not supported.
	/// </summary>
	public class XmlFileDefineQuery:NewIReportDataProvider
	{
		public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            Salary.Query.DataAccess.XmlQueryDataAccess.GetQuery(q, outsidedatadefine.DataDetail, context);
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            if ( qcc.Count == 0 ) return ;
            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatadefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }

        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        }
        
	}

	/// <summary>
	/// DataDetail must be the GUID of a stored query; new Guid throws FormatException for any other
	/// text.
	/// </summary>
	public class DatabaseDefineQuery:NewIReportDataProvider
	{
		public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Query q = new Query();

            Define = outsidedatadefine.DataDetail;
            // The Query created above is replaced by the stored query found by ID.
            q = Salary.Query.DataAccess.QueryDataAccess.SearchById(new Guid(Define), context);
            QueryExecutor query = new QueryExecutor(q, context, Info, Salary.Common.Time.TimeScope.TimeUnit.Month);
            QueryResultCollection qcc = query.Execute(context);
            if ( qcc.Count == 0 ) return ;
            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc[0], outsidedatadefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }

        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        }
        
	}

    /// <summary>
    /// Loads a stored compare definition by GUID. It compares over Info.Time's FromDate to ToDate,
    /// passing the current date as the third date, and adds only the first compare result.
    /// </summary>
    public class DatabaseDefineDataCompare:NewIReportDataProvider
    {
        public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            DataComparer comp;
            Define = outsidedatadefine.DataDetail;
            Salary.Query.DataCompareDefine def = Salary.Query.DataAccess.DataCompareDefineDataAccess.SearcherById(new Guid(Define), context);
            comp = new DataComparer(def, Info.Time.FromDate, Info.Time.ToDate, TimeController.CurrentDate(context), Info);
            comp.Compare(context);
            // Only a null first result is skipped; an empty result still produces an empty table.
            QueryResult qcc = comp.CompareResults[0];
            if ( qcc == null )
                return ;
            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc, outsidedatadefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        }

        /// <summary>
        /// Text-frame variant with the same steps as the report-frame overload.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            DataComparer comp;
            Define = outsidedatedefine.DataDetail;
            Salary.Query.DataCompareDefine def = Salary.Query.DataAccess.DataCompareDefineDataAccess.SearcherById(new Guid(Define), context);
            comp = new DataComparer(def, Info.Time.FromDate, Info.Time.ToDate, TimeController.CurrentDate(context), Info);
            comp.Compare(context);
            QueryResult qcc = comp.CompareResults[0];
            if ( qcc == null )
                return ;
            System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qcc, outsidedatedefine.DataName, Info, context);
            BaseData.Tables.Add(qrdt);
        
        }
    }

	/// <summary>
	/// DataDetail is inline tab-separated text: the first line gives column names, and each later
	/// line is one row, with every column typed as string. For example, "Name\tAge\nAnn\t30" gives
	/// columns Name and Age and one row {"Ann","30"}. The table is added before parsing, so it
	/// exists even if no rows follow.
	/// </summary>
	public class TxtDefineFastTable:NewIReportDataProvider
	{
		public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Define = outsidedatadefine.DataDetail;
            System.Data.DataTable newfastTable = BaseData.Tables.Add(outsidedatadefine.DataName);
            // Removing carriage returns lets CRLF and LF line endings split the same way. A
            // trailing newline leaves a final empty line, which becomes a row whose first column
            // is "".
            string[] defineLines = Define.Replace("\r","").Split('\n');
            if ( defineLines.Length < 1 ) return ;
            foreach(string col in defineLines[0].Split('\t'))
            {
                newfastTable.Columns.Add(col,Type.GetType("System.String"));
            }
            for(int i=1;i<defineLines.Length;i++)
            {
                string[] colsString = defineLines[i].Split('\t');
                // A line with fewer fields than there are columns leaves the remaining columns
                // empty. A line with more fields than columns makes Rows.Add throw
                // ArgumentException.
                newfastTable.Rows.Add(colsString);
            }
        }

        /// <summary>
        /// Text-frame variant with the same parsing as the report-frame overload.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Define = outsidedatadefine.DataDetail;
            System.Data.DataTable newfastTable = BaseData.Tables.Add(outsidedatadefine.DataName);
            string[] defineLines = Define.Replace("\r","").Split('\n');
            if ( defineLines.Length < 1 ) return ;
            foreach(string col in defineLines[0].Split('\t'))
            {
                newfastTable.Columns.Add(col,Type.GetType("System.String"));
            }
            for(int i=1;i<defineLines.Length;i++)
            {
                string[] colsString = defineLines[i].Split('\t');
                newfastTable.Rows.Add(colsString);
            }
        }
    }


    /// <summary>
    /// Same tab-separated layout as TxtDefineFastTable, but DataDetail is a file path and the lines
    /// are read from that file. An empty file leaves a table with no columns.
    /// </summary>
    public class TxtFileDefineFastTable:NewIReportDataProvider
    {
        public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            Define = outsidedatadefine.DataDetail;
            //打开Txt文件
            StreamReader reader = new StreamReader (Define);

            System.Data.DataTable newfastTable = BaseData.Tables.Add(outsidedatadefine.DataName);

            // ReadLine handles CR, LF and CRLF endings itself, so no carriage-return stripping is
            // needed here.
            String s = reader.ReadLine();
            if ( s != null )
            {
                foreach(string col in s.Split('\t'))
                {
                    newfastTable.Columns.Add(col,Type.GetType("System.String"));
                }
            }
            while((s=reader.ReadLine())!=null) 
            {
                String[] items = s.Split('\t');
                newfastTable.Rows.Add(items);
            }
        }


        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        
        }

    }

    public class ExcelFileDefineFastTable:NewIReportDataProvider
    {
        public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
		{
		}


        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        
        }
    }

    public class OLEDB:NewIReportDataProvider
    {
        public string Define;
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
        }

        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        
        }
    }

    /// <summary>
    /// Runs a fixed SQL query for one report type and optionally limits it by employee. The result
    /// is copied into BaseData under DataName.
    /// </summary>
    public class EmpDelQuery : NewIReportDataProvider
    {
        #region IReportDataProvider 成员

        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe, 
            NewReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            string sql="select c00,c01,c02,c03,c04,c05,c06,c07,c08,c09,c10,c11,d00,d01,d02,n00,n01,n02,a00,a01,a02,a03 from Ext_06工资审批表数据信息 where bblx='减员信息表'";
            string wherestr="";
            // An EmpID of 0 means no single-employee filter is applied.
            if(Info.EmpID!=0)
                wherestr=" and emp_id ="+Info.EmpID;
            // A non-empty ID list replaces the single-employee filter rather than adding to it.
            // The leading 0 lets each ID follow a comma, so IDs {5, 9} give " and emp_id in
            // (0,5,9)".
            if(Info.EmpIDs!=null&&Info.EmpIDs.Length>0)
            {
                wherestr=" and emp_id in (0";
                foreach(int i in Info.EmpIDs)
                    wherestr=wherestr+","+i;
                wherestr=wherestr+")";
            }
            DataSet ds = new DataSet();
            IDbCommand com = context.GetCommand();
            com.CommandText = sql+wherestr;
            context.db.Fill(com,ds);
            if(ds.Tables.Count>0)
            {
                ds.Tables[0].TableName=outsidedatedefine.DataName;
                // A DataTable can belong to only one DataSet, so a copy is added instead of the
                // table filled into ds.
                BaseData.Tables.Add(ds.Tables[0].Copy());
            }
        }

        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            throw new NotSupportedException();
        
        }
        #endregion
    }
    //本部分用于显示比较的内容

    public class XmlNodeDefineCompare:NewIReportDataProvider
    {
        /// <summary>
        /// Public field that the compare provider never sets.
        /// </summary>
        public string Define;
        /// <summary>
        /// Wraps DataDetail in a CompareXmlDefine root and parses it into a compare definition. It
        /// then overwrites Info's etype list and additional condition with the definition's values,
        /// and compares the current date with one month earlier. Every non-empty result is
        /// converted into a table under the same DataName, so the first becomes the table and later
        /// ones are merged into it. For example, results with 3, 0 and 2 rows give one table of 5
        /// rows, because Merge appends rows when no primary key is set.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewReportFrame reportframe,
            NewReportFrame.OutsideDataRow outsidedatadefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            DataCompareDefine comp = new DataCompareDefine();

            XmlDocument dom = new XmlDocument();
            string queryXmlString = "<CompareXmlDefine xmlns=\"http://tempuri.org/CompareXmlDefine.xsd\" >" + outsidedatadefine.DataDetail + "</CompareXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlCompareDataAccess.GetCompareDefine(comp, node, context);
            DateTime nowDate = Salary.Common.Time.TimeController.CurrentDate(context);
            // AddMonths clamps to the month's length, so 31 March gives the last day of February.
            DateTime lastDate = nowDate.AddMonths(-1);

            Info.EC = comp.ES.AllEtypes;
            Info.AddtionalCondition = comp.Exp;
            try
            {
                DataComparer compQuery = new Salary.Query.DataComparer(comp, nowDate, lastDate, nowDate, Info);
                compQuery.Compare(context);
                QueryResultCollection qcc = compQuery.CompareResults;
                // Assumes the compare produces at least three results, and returns only when
                // results 0, 1 and 2 are all empty.
                if ( qcc[2].DataMatrix.Rows.Count == 0 && qcc[0].DataMatrix.Rows.Count == 0 && qcc[1].DataMatrix.Rows.Count == 0 ) return ;
                foreach(Salary.Query.QueryResult qr in qcc)
                {
                    System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qr, outsidedatadefine.DataName, Info, context);
                    if ( qrdt.Rows.Count > 0 )
                    {
                        if ( BaseData.Tables.Contains(qrdt.TableName) )
                            BaseData.Tables[qrdt.TableName].Merge(qrdt);
                        else
                            BaseData.Tables.Add(qrdt);
                    }
                }
            }
            catch(Exception eXcept)
            {
                // The new exception's message holds the full text of the original, including its
                // type and stack trace.
                throw new ApplicationException(eXcept.ToString());
            }
        }

        /// <summary>
        /// Text-frame variant with the same steps, and it changes Info in the same way.
        /// </summary>
        public void BuildData(System.Data.DataSet BaseData, NewTxtReportFrame reportframe, 
            NewTxtReportFrame.OutsideDataRow outsidedatedefine,
            Salary.Common.Context.Context context, Salary.DataAccess.RuntimeInfo Info)
        {
            DataCompareDefine comp = new DataCompareDefine();

            XmlDocument dom = new XmlDocument();
            string queryXmlString = "<CompareXmlDefine xmlns=\"http://tempuri.org/CompareXmlDefine.xsd\" >" + outsidedatedefine.DataDetail + "</CompareXmlDefine>";
            dom.LoadXml(queryXmlString);
            XmlNode node = (XmlNode)dom;

            Salary.Query.DataAccess.XmlCompareDataAccess.GetCompareDefine(comp, node, context);
            DateTime nowDate = Salary.Common.Time.TimeController.CurrentDate(context);
            DateTime lastDate = nowDate.AddMonths(-1);

            Info.EC = comp.ES.AllEtypes;
            Info.AddtionalCondition = comp.Exp;
            try
            {
                DataComparer compQuery = new Salary.Query.DataComparer(comp, nowDate, lastDate, nowDate, Info);
                compQuery.Compare(context);
                QueryResultCollection qcc = compQuery.CompareResults;
                if ( qcc[2].DataMatrix.Rows.Count == 0 && qcc[0].DataMatrix.Rows.Count == 0 && qcc[1].DataMatrix.Rows.Count == 0 ) return ;
                foreach(Salary.Query.QueryResult qr in qcc)
                {
                    System.Data.DataTable qrdt = NewReportProviderManager.QueryResultTanslate(qr, outsidedatedefine.DataName, Info, context);
                    if ( qrdt.Rows.Count > 0 )
                    {
                        if ( BaseData.Tables.Contains(qrdt.TableName) )
                            BaseData.Tables[qrdt.TableName].Merge(qrdt);
                        else
                            BaseData.Tables.Add(qrdt);
                    }
                }
            }
            catch(Exception eXcept)
            {
                throw new ApplicationException(eXcept.ToString());
            }
        }

    }

}
