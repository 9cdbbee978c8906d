/*
 * Models selections of types held in a tree that is loaded from the etypes table. EtypeDictionary
 * caches the table in a static DataSet, and EtypeHelper builds a DbTree over it and turns tree
 * nodes into EtypeData values. EtypeSelection keeps an ordered list of items whose style is + (the
 * type), * (the type and its descendants), - (remove the type) or / (remove it and its
 * descendants). AllEtypes replays that list into an EtypeCollection with unique IDs, which then
 * feeds SQL conditions, saves and display text. A row change or delete in the cached table clears
 * the tree, and the next Tree read rebuilds it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;

using Salary.Common.Field;
using Salary.Common.Context;

using Fetch.Common;
using Fetch.DatabaseAccess;


namespace Salary.Common.Etype
{
	/// <summary>
	/// Plain holder for one type row. Parent is not stored: each read looks it up through
	/// EtypeHelper, and setting it copies only the ID.
	/// </summary>
	[Serializable]
	public class EtypeData 
	{
		private int _ID;
		private string _Name;
		private int _ParentID;
		private bool _Stoped;


		public EtypeData()
		{
		}

		public EtypeData(int id)
		{
			_ID=id;
		}

		public int ID 
		{
			set { _ID=value; }
			get { return _ID; }
		}
		public string Name 
		{
			set { _Name=value; }
			get { return _Name; }
		}
		public int ParentID 
		{
			set { _ParentID=value; }
			get { return _ParentID; }
		}
		public EtypeData Parent 
		{
			set { _ParentID=value.ID; }
			get { return EtypeHelper.GetEtypeData(_ParentID); }
		}
		public bool Stoped 
		{
			set { _Stoped=value; }
			get { return _Stoped; }
		}


	}
	/// <summary>
	/// A list of EtypeData with no repeated IDs. Add, Insert and the indexer setter refuse an item
	/// whose ID is already present, and Remove and ContainEtype match by ID rather than by
	/// reference.
	/// </summary>
	[Serializable]
	public class EtypeCollection : CollectionBase
	{
		public EtypeCollection()
		{
		}
		public EtypeData this[int index]
		{
			get
			{
				return (EtypeData)base.List[index];
			}
			set
			{
				for(int i=0;i<this.Count;i++)
				{
					if(i!=index && this[i].ID==value.ID)
					{
						return;
					}
				}
				base.List[index]=value;
			}
		}
		
		public bool ContainEtype(EtypeData item)
		{
			for(int i=0;i<this.Count;i++)
			{
				if(this[i].ID == item.ID) return true;
			}
			return false;
		}

		/// <summary>
		/// Passing a whole EtypeCollection merges it: each member goes through this same check, and
		/// the call returns 0. A non-EtypeData value or a duplicate returns -1; otherwise the index
		/// of the new item is returned.
		/// </summary>
		public int Add(object value)
		{
			if(value is EtypeCollection)
			{
				for(int i=0;i<((EtypeCollection)value).Count;i++)
				{
					this.Add(((EtypeCollection)value)[i]);
				}
				return 0;
			}
			
			if(!(value is EtypeData))
			{
				return -1;
			}

			if(!this.ContainEtype((EtypeData)value))
			{
				return base.List.Add(value);
			}
			else
			{
				return -1;
			}
		}
		public void Insert(int index,object value)
		{
			if(!(value is EtypeData))
			{
				return;
			}
			for(int i=0;i<this.Count;i++)
			{
				if(this[i].ID==((EtypeData)value).ID)
				{
					return;
				}
			}
			base.List.Insert(index,value);
		}
		public void  Remove(object obj)
		{
			if(!(obj is EtypeData)) return;
			for(int i=0;i<base.List.Count;i++)
			{
				if(this[i].ID==((EtypeData)obj).ID)
				{
					base.List.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Builds a selection of + items only, for example "+3,+7" for IDs 3 and 7, so the result
		/// holds exactly these types and no descendants.
		/// </summary>
		public EtypeSelection GetES()
		{
			string str="";
			for(int i=0;i<this.Count;i++)
			{
				if(i>0) str+=",";
				str+="+"+this[i].ID;
			}
			return new EtypeSelection(str);
		}
		/// <summary>
		/// Comma-separated IDs in list order, for example "3,7". ToConditionString compares these
		/// strings, so the order of items matters.
		/// </summary>
		public override string ToString()
		{
			string str="";
			for(int i=0;i<this.Count;i++)
			{
				if(i>0) str+=",";
				str+=this[i].ID;
			}
			return str;

		}

		/// <summary>
		/// Intersection that keeps the order of es.
		/// </summary>
		public EtypeCollection And(EtypeCollection es)
		{
			EtypeCollection ec=new EtypeCollection();

			for(int i=0;i<es.Count;i++)
			{
				if(ContainEtype(es[i]))
				{
					ec.Add(es[i]);
				}
			}
			return ec;
		}

		/// <summary>
		/// Union that puts the members of es first, followed by this collection's members that are
		/// not already present, since Add skips repeated IDs.
		/// </summary>
		public EtypeCollection Or(EtypeCollection es)
		{
			EtypeCollection ec=new EtypeCollection();

			for(int i=0;i<es.Count;i++)
			{
				ec.Add(es[i]);
			}
			for(int i=0;i<Count;i++)
			{
				ec.Add(this[i]);
			}
			return ec;
		}
		/// <summary>
		/// When this list matches, in the same order, the types that the selection "*0" expands to,
		/// no filter is needed and "1=1" is returned. Otherwise the result is an IN clause on the
		/// type field, such as "&lt;field&gt; in (3,7)".
		/// </summary>
		public string ToConditionString()
		{
			if(this.ToString()==(new EtypeSelection("*0").AllEtypes.ToString())) return "1=1";
			return DataField.EtypeID.FieldName+" in ("+this.ToString()+")";
		}
	}

	/// <summary>
	/// 人员类型选择结果组合类，本类只选择所选行及选中等信息，
	/// 不包含人员类型树的信息。
	/// </summary>

	[Serializable]
	public class EtypeSelection : CollectionBase, System.Runtime.Serialization.ISerializable
	{
		
		/// <summary>
		/// Set to true by AddEtype and RemoveEtype whenever the item list changes.
		/// </summary>
		private bool _NeedReCalc=true;
		private readonly Context.Context context;
		/// <summary>
		/// A single buffer that AllEtypes clears and refills, so a caller still holding an earlier
		/// result sees it change on the next read.
		/// </summary>
		private EtypeCollection _AllEtypes;
		
		/// <summary>
		/// 判断类型selci.etype是否满足本类型。
		/// 本类型是父类型，但不一定包含该子类型。
		/// 有兄弟类型的含去优先于成加优先，即它有兄弟类型时，一定不满足.
		/// </summary>
		public int ContainEtype(EtypeData item)
		{
			// The first item with item's ID decides the result: + gives 1, - gives 0, * gives 2
			// and / gives 5. A * item gives 7 instead when a later - or / item is found by
			// HasChild under this type's node, and a / item gives 6 when a later + or * item is
			// found there. With no matching item, 3 means an ancestor's * item brought the type
			// into AllEtypes, and 4 means it is absent.
			for(int i=0;i<this.Count;i++)
			{
				if(this[i].Etype.ID==item.ID) 
				{
					if(this[i].Style=="+") return 1;
					if(this[i].Style=="-") return 0;
					DbTreeNode d;
					if(this[i].Style=="*")
					{
						d = (DbTreeNode)EtypeHelper.Tree.HasChild(item.ID.ToString());
						for(int j=i+1;j<this.Count;j++)
						{
							if(this[j].Style=="-" || this[j].Style=="/")
							{
								if(d.HasChild(this[j].Etype.ID.ToString())!=null)
								{
									return 7;
								}
							}
						}
						return 2;
					}
					if(this[i].Style=="/")
					{
						d = (DbTreeNode)EtypeHelper.Tree.HasChild(item.ID.ToString());
						for(int j=i+1;j<this.Count;j++)
						{
							if(this[j].Style=="+" || this[j].Style=="*")
							{
								if(d.HasChild(this[j].Etype.ID.ToString())!=null)
								{
									return 6;
								}
							}
						}
						return 5;
					}

				}
			}
			if(this.AllEtypes.ContainEtype(item)) return 3;

			return 4;

		}

		// Item index
		public EtypeSelectItem this[int index]{
			get {
				return (EtypeSelectItem)List[index];
			}
			set{
			}
		}
		/// <summary>
		/// An item whose type is already listed replaces the old item in place. Otherwise the new
		/// item is inserted before the first listed item that HasChild finds under the new type's
		/// node, or appended if there is none. Ancestors therefore precede their descendants, and a
		/// descendant's item overrides its ancestor's when AllEtypes replays the list. For example,
		/// with 8 under 5, adding *5 to [-8] gives [*5,-8].
		/// </summary>
		public void AddEtype(EtypeSelectItem etype)
		{
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(etype.Etype.ID.ToString());
			int pos=-1;
			for(int i=0;i<this.Count;i++)
			{
				if(this[i].Etype.ID==etype.Etype.ID)
				{
					List[i]=etype;
					_NeedReCalc=true;
					return;
				}
				if(pos==-1)
				{
					if(dt.HasChild(this[i].Etype.ID.ToString())!=null) 
					{
						pos=i;
					}
				}
			}
			if(pos==-1) this.List.Add(etype);
			else this.List.Insert(pos,etype);
			_NeedReCalc=true;
		}

		/// <summary>
		/// Walks from the end and removes items whose type lies under the given type's node. It
		/// stops once it removes the item for the given type itself, and unlike RemoveEtype it
		/// leaves _NeedReCalc as it was.
		/// </summary>
		public void RemoveSons(EtypeSelectItem etype)
		{
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(etype.Etype.ID.ToString());
			for(int i=this.Count-1;i>=0;i--)
			{
				if(this[i].Etype.ID==etype.Etype.ID)
				{
					List.RemoveAt(i);
					return;
				}
				else if(dt.HasChild(this[i].Etype.ID.ToString())!=null)
				{
					List.RemoveAt(i);
				}
			}
		}

		public void RemoveEtype(EtypeSelectItem etype)
		{
			for(int i=0;i<this.Count;i++)
			{
				if(this[i].Etype.ID==etype.Etype.ID)
				{
					List.RemoveAt(i);
					_NeedReCalc=true;
					return;
				}
			}
		}

		/// <summary>
		/// Replays the items in list order: + adds the type, * adds it and its descendants, -
		/// removes it, and / removes it and its descendants. For example, [*5,-8] with 8 and 9
		/// under 5 gives 5, 9.
		/// </summary>
		public EtypeCollection AllEtypes
		{
			get
			{
				if(!_NeedReCalc && EtypeHelper.Tree==null) return _AllEtypes;
				_AllEtypes.Clear();
				for(int i=0;i<this.Count;i++)
				{

					switch(this[i].Style)
					{
						case "+":
							_AllEtypes.Add(this[i].Etype);
							break;
						case "*":
							_AllEtypes.Add(this[i].Etype);
							EtypeHelper.AddSons(_AllEtypes,this[i].Etype);
							break;
						case "-":
							_AllEtypes.Remove(this[i].Etype);
							break;
						case "/":
							_AllEtypes.Remove(this[i].Etype);
							EtypeHelper.RemoveSons(_AllEtypes,this[i].Etype);
							break;
					}
				}
				return _AllEtypes;
			}
		}

		/// <summary>
		/// Loads the items stored for ieo's key, then hands this selection back to ieo through ES.
		/// </summary>
		public EtypeSelection(IEtypeObject ieo,Context.Context context)
		{
			_AllEtypes=new EtypeCollection();
			this.LoadFromDB(ieo,context);
			ieo.ES=this;
		}

		public EtypeSelection(string ValueStr)
		{
			_AllEtypes=new EtypeCollection();
			FromString(ValueStr);
		}

		/// <summary>
		/// Each type becomes a + item, so descendants are not added implicitly.
		/// </summary>
		public EtypeSelection(EtypeCollection ec)
		{
			_AllEtypes=new EtypeCollection();
			foreach(EtypeData ed in ec)
			{
				EtypeSelectItem esi=new EtypeSelectItem();
				esi.Etype=ed;
				esi.Style="+";
				AddEtype(esi);
			}
		}

		public EtypeSelection(IEtypeObject ieo,string ValueStr)
		{
			_AllEtypes=new EtypeCollection();
			FromString(ValueStr);
			ieo.ES=this;
		}


		/// <summary>
		/// Starts from the selection string stored under DefaultEtype in the logon data, if there
		/// is one. The prefilled _AllEtypes is cleared and rebuilt on the next AllEtypes read.
		/// </summary>
		public EtypeSelection(Context.Context context)
		{
			this.context=context;
			_AllEtypes=new EtypeCollection();
			string es=context.Logon["DefaultEtype"] as string;
			if(es!=null)
			{
				EtypeSelection d=new EtypeSelection(es);
				_AllEtypes.Add(d.AllEtypes);
				foreach(EtypeSelectItem esi in d) AddEtype(esi);
			}
		}

		/// <summary>
		/// Rows whose type GetEtypeData cannot resolve are skipped, and a stored style other than +
		/// - * / leaves the item at its default *. An empty result falls back to the single item
		/// *0, which is the same selection string that EtypeCollection.ToConditionString compares
		/// against.
		/// </summary>
		private void LoadFromDB(IEtypeObject ieo,Context.Context context)
		{
			// When ieo has no table or key field, nothing is read and the fallback is not applied
			// either.
			if(ieo.KeyFieldName=="" || ieo.TableName=="") return;
			context.ExecuteReader("select etype_id,style from "+ieo.TableName+" where "+ieo.KeyFieldName+" = "+context.db.DBString(ieo.KeyValue));
			IDataReader dr=context.Reader;
			this.Clear();
			while(dr.Read())
			{
				EtypeSelectItem esi=new EtypeSelectItem();
				
				esi.Etype = EtypeHelper.GetEtypeData(dr.GetInt32(0));
				if(esi.Etype!=null)
				{
					string style=dr.GetString(1);
					esi.Style=style;
					this.AddEtype(esi);
				}
			}
			dr.Close();
			if (this.Count==0)
			{
				EtypeSelectItem esi=new EtypeSelectItem();
				esi.Etype=EtypeHelper.GetEtypeData(0);
				esi.Style="*";
				this.AddEtype(esi);
			}
		}

		/// <summary>
		/// Throws unless the Context has a transaction. The method replaces rows in two tables:
		/// first the items in ieo.TableName, one row per item with its style, then the expanded IDs
		/// from AllEtypes in the table named with Detail appended. For example, [*5,-8] with 9
		/// under 5 writes (5,'*') and (8,'-'), plus detail rows 5 and 9.
		/// </summary>
		public void SaveToDB(IEtypeObject ieo,Context.Context context)
		{
			if(context.Transaction==null)
			{
				throw new Exception("本命令需要支持事务的数据库连接");
			}
			if(ieo.KeyFieldName=="" || ieo.TableName=="") return;
			context.ExecuteNonQuery("Delete from "+ieo.TableName+" where "+ieo.KeyFieldName+" = "+context.db.DBString(ieo.KeyValue));
			string sql="insert into {0} ({1},etype_id,style) values({2},{3},{4})";
			
			for(int i=0;i<this.Count;i++)
			{
				context.ExecuteNonQuery(string.Format(sql,ieo.TableName,ieo.KeyFieldName,
					context.db.DBString(ieo.KeyValue),
					this[i].Etype.ID,
					context.db.DBString(this[i].Style)));
			}

			context.ExecuteNonQuery("Delete from "+ieo.TableName+"Detail where "+ieo.KeyFieldName+" = "+context.db.DBString(ieo.KeyValue));
			sql="insert into "+ieo.TableName+"Detail ("+ieo.KeyFieldName+",etype_id) values("+context.db.DBString(ieo.KeyValue)+",{0})";
			EtypeCollection ec=this.AllEtypes;
			for(int i=0;i<ec.Count;i++)
			{
				context.ExecuteNonQuery(string.Format(sql,ec[i].ID));
			}
		}
		public string ToConditionString()
		{
			return AllEtypes.ToConditionString();
		}

		/// <summary>
		/// Writes each item as its style followed by its ID, comma-separated, for example "*5,-8".
		/// FromString, GetObjectData and the serialization constructor all round-trip through this
		/// format.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			for(int i=0;i<this.Count-1;i++)
			{
				sb.Append(this[i].Style);
				sb.Append(this[i].Etype.ID);
				sb.Append(",");
			}
			if(this.Count>0)
			{
				sb.Append(this[Count-1].Style);
				sb.Append(this[Count-1].Etype.ID);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Clears the list first. An entry counts only if the text after its first character is an
		/// integer; that first character becomes the style, and entries whose ID GetEtypeData does
		/// not resolve are skipped. The method returns true in every case that reaches a return.
		/// </summary>
		public bool FromString(string str)
		{
			this.Clear();
			if(str=="" || str==null)
			{
				return true;
			}
			string[] es=str.Split(new char[]{','});
			for(int i=0;i<es.Length;i++)
			{
				if(PowerTools.IsInteger(es[i].Substring(1)))
				{
					EtypeSelectItem esi=new EtypeSelectItem();
					esi.Style=es[i].Substring(0,1);
					esi.Etype = EtypeHelper.GetEtypeData(int.Parse(es[i].Substring(1)));
					if(esi.Etype!=null) AddEtype(esi);
				}
			}


			return true;

		}

		/// <summary>
		/// Only the table name and key field name go into the text.
		/// </summary>
		public static string BuildQueryString(IEtypeObject ieo)
		{
			return string.Format("TableName={0}&FieldName={1}",ieo.TableName,ieo.KeyFieldName,ieo.KeyValue);
		}

		/// <summary>
		/// Lists every resulting type name when AllEtypes has five or fewer entries; otherwise it
		/// describes the items themselves.
		/// </summary>
		public string ToStringInHZ()
		{
			if(AllEtypes.Count<=5) return ToFullStringInHZ();
			return ToCompectStringInHZ();
		}

		/// <summary>
		/// The selection "*0" yields a fixed text. Otherwise each item gets one line holding its
		/// type name, with fixed wording added for the *, - and / styles, and lines are separated
		/// by CRLF.
		/// </summary>
		public string ToCompectStringInHZ()
		{
			if(ToString()=="*0") return (string)"所有人员";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			for(int i=0;i<this.Count;i++)
			{
				switch(this[i].Style)
				{
					case "+":
						sb.Append(this[i].Etype.Name);
						break;
					case "*":
						sb.Append(this[i].Etype.Name);
						sb.Append("及子类型");
						break;
					case "-":
						sb.Append("不包含");
						sb.Append(this[i].Etype.Name);
						break;
					case "/":
						sb.Append("不包含");
						sb.Append(this[i].Etype.Name);
						sb.Append("及子类型");
						break;
				}
				if(i<this.Count-1) sb.Append("\r\n");
			}
			return sb.ToString();

		}

		public string ToFullStringInHZ()
		{
			if(ToString()=="*0") return (string)"所有人员";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			if(AllEtypes.Count>0) 
				sb.Append(AllEtypes[0].Name);
			for(int i=1;i<AllEtypes.Count;i++)
			{
					sb.Append("\r\n");
					sb.Append(AllEtypes[i].Name);
			}
			return sb.ToString();
		}

		#region ISerializable Members

		/// <summary>
		/// Only the ToString form is serialised. The private constructor rebuilds the items through
		/// FromString, so IDs the tree cannot resolve at that point are dropped.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("ToString",this.ToString());
		}
		private EtypeSelection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext c)
		{

			_AllEtypes=new EtypeCollection();
			string etstr=info.GetString("ToString");
			
			if(etstr!=null)
			{
				this.FromString(etstr);
			}
		}


		#endregion
	}
	
	/// <summary>
	/// Style defaults to *, and the setter ignores any value other than +, -, * or /.
	/// </summary>
	public class EtypeSelectItem
	{
		private string _Style="*";
		private EtypeData _Etype;
		
		public string Style
		{
			get{return _Style;}
			set
			{
				if(value=="+" || value=="-" || value=="*" || value=="/")
				{
					_Style=value;
				}
			}
		}
		public EtypeData Etype
		{
			get{return _Etype;}
			set{_Etype=value;}
		}
	}


	/// <summary>
	/// Static cache of the etypes table, filled once from the data source named in the
	/// Dictionary/etype configuration section. EtypeTable reloads it when the DataSet is missing.
	/// </summary>
	public class EtypeDictionary
	{
		private static bool bDicExist=false;
		private static string strTab="etypes";
		public static DataSet dsDic;
		private static int _MaxID;

		public static System.Data.DataTable EtypeTable
		{
			get{
				if(dsDic==null || dsDic.Tables[0]==null) Reset();
				return dsDic.Tables[0];
			}
		}

		private EtypeDictionary(){}
		// 方法: Init
		// 说明: 根据配置文件的内容,初始化字典.
		// 属性: 无
		// 返回: 无
		// 参数: 无
		public static void Init()
		{
			
			string ds="";
			System.Collections.IDictionary m=(System.Collections.IDictionary) System.Configuration.ConfigurationSettings.GetConfig("Dictionary/etype");
			if (m!=null)
			{
				ds=(string)m["dataSource"];
			}
			DB db=new DB(ds);
			// While bDicExist is true, repeated Init calls do nothing; Reset clears the flag to
			// force a reload.
			if(bDicExist) return;
			dsDic=new DataSet();
			IDbConnection conn=db.getConnection();
			IDbCommand comm = db.getCommand();
			comm.Connection=conn;
			conn.Open();
			comm.CommandText="select max(etype_id) from etypes";
			_MaxID=(int) comm.ExecuteScalar();
			comm.CommandText="select * from "+strTab+" order by 1";
			db.Fill(comm,dsDic,strTab);
			bDicExist=true;
			conn.Close();
		}

		// 方法: Reset
		// 说明: 重置字典
		// 属性: 无
		// 返回: 无
		// 参数: 无

		public static void Reset()
		{
			bDicExist=false;
			Init();
			
		}


		/// <summary>
		/// Returns the next number after the largest etype_id read at load time and advances the
		/// counter, so two calls give consecutive numbers. Nothing is written to the table.
		/// </summary>
		public static int MaxID()
		{
			return ++_MaxID;
		}

		/// <summary>
		/// Returns the etype_parent of the matching row as text, or an empty string when no row
		/// matches.
		/// </summary>
		public static string GetParentId(int etypeid)
		{
			string temp=" etype_id="+etypeid;
			DataRow[] dr=dsDic.Tables[0].Select(temp);
			if(dr.Length==0)return "";
			return dr[0]["etype_parent"].ToString();
		}

		public static int NewEtype(string etypeName,int Parent)
		{
			DataRow newRow =dsDic.Tables[0].NewRow();
			newRow["etype_id"]=100;
			newRow["etype_name"]=etypeName;
			newRow["etype_parent"]=Parent;
			dsDic.Tables[0].Rows.Add(newRow);
			dsDic.Tables[0].AcceptChanges();
			return 100;
		}

		/// <summary>
		/// Hooks one handler to both row changes and row deletions of the cached table; EtypeHelper
		/// uses this to clear its tree.
		/// </summary>
		public static void RegistEvent(DataRowChangeEventHandler h)
		{
			dsDic.Tables[0].RowChanged+=h;
			dsDic.Tables[0].RowDeleted+=h;
			
		}
	}

	/// <summary>
	/// Caches a DbTree over EtypeTable, keyed by etype_id with etype_parent links and root key -1.
	/// The static constructor builds it first, and after a table change clears it, the Tree getter
	/// rebuilds it on the next read.
	/// </summary>
	public class EtypeHelper
	{
		private static DbTree _Tree;
		public const string ID="etype_id";
		public const string NAME="etype_name";
		public const string PARENT="etype_parent";
		public const string STOPED="stoped";

		public static DbTree Tree 
		{ 
			get 
			{
				if(_Tree==null) Init();
				return _Tree; 
			}
		}

		static EtypeHelper() 
		{
			Init();
		}
		
		public static void Init()
		{
			if(_Tree==null)
			{
				_Tree = new Fetch.Common.DbTree();
				_Tree.ParentField= PARENT;
				_Tree.KeyField = ID;
				_Tree.RootKey = -1;
				_Tree.SortField = "";
				_Tree.Table = EtypeDictionary.EtypeTable;
				_Tree.GrenerateTree();
				EtypeDictionary.RegistEvent(new DataRowChangeEventHandler(ReloadEtypeTree));
			}
		}

		public static void ReloadEtypeTree(object sender,DataRowChangeEventArgs args)
		{
			_Tree=null;
		}

		/// <summary>
		/// Returns only the descendants, not etype itself, in depth-first order: each child is
		/// followed by its own descendants.
		/// </summary>
		public static EtypeCollection AddSons(EtypeData etype)
		{
			EtypeCollection ec=new EtypeCollection();
			AddSons(ec,etype);

			return ec;
		}

		public static void AddSons(EtypeCollection ec,EtypeData etype)
		{
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(etype.ID.ToString());
			AddSons(ec,dt);
		}

		/// <summary>
		/// Recurses through Branch. Adding through EtypeCollection.Add means a type already in ec
		/// is not added twice.
		/// </summary>
		private static void AddSons(EtypeCollection ec,DbTreeNode node)
		{
			if(node.Branch!=null)
			{
				for(int i=0;i<node.Branch.Count;i++)
				{
					ec.Add(GetEtypeData(node.Branch[i]));
					AddSons(ec,node.Branch[i]);
				}
			}
		}

		public static void RemoveSons(EtypeCollection ec,EtypeData etype)
		{
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(etype.ID.ToString());
			RemoveSons(ec,dt);
		}

		private static void RemoveSons(EtypeCollection ec,DbTreeNode node)
		{
			if(node.Branch!=null)
			{
				for(int i=0;i<node.Branch.Count;i++)
				{
					ec.Remove(GetEtypeData(node.Branch[i]));
					RemoveSons(ec,node.Branch[i]);
				}
			}
		}

		/// <summary>
		/// Depth-first search by exact name under each top-level node of Tree; it returns the first
		/// match or null.
		/// </summary>
		public static EtypeData GetEtypeData(string Name)
		{
			for(int i=0;i<Tree.Count;i++)
			{
				EtypeData ed=GetEtypeData(Tree[i],Name);
				if(ed!=null) return ed;
			}
			return null;

		}
		private static EtypeData GetEtypeData(DbTreeNode node,string Name)
		{
			EtypeData ed;
			ed = GetEtypeData(node);
			if(ed.Name==Name)
				return ed;

			if(node.Branch!=null && node.Branch.Count>0)
			{
				for(int i=0;i<node.Branch.Count;i++)
				{
					ed=GetEtypeData(node.Branch[i],Name);
					if(ed!=null) return ed;
				}
			}
			return null;
		}

		/// <summary>
		/// If HasChild yields no node for the id text, the result is null.
		/// </summary>
		public static EtypeData GetEtypeData(int id)
		{
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(id.ToString());
			return GetEtypeData(dt);
		}

		/// <summary>
		/// stoped counts as true only for y in either case, and any other text gives false. The
		/// casts expect int ID and parent values and a string stoped value.
		/// </summary>
		public static EtypeData GetEtypeData(DbTreeNode node)
		{
			if(node==null)
			{
				return null;
			}
			EtypeData ed=new EtypeData();
			ed.ID=	(int)node[ID];
			ed.Name=(string)node[NAME];
			ed.ParentID=(int)node[PARENT];
			string str=(string)node[STOPED];
			
			if(str.ToLower()=="y") 
				ed.Stoped=true;
			else ed.Stoped=false;

			return ed;
		}


		/// <summary>
		/// Mirrors GetEtypeData, storing Stoped as y or n. A null node or null data leaves
		/// everything unchanged.
		/// </summary>
		public static void SetEtypeData(EtypeData ed,DbTreeNode node)
		{
			if(node==null || ed==null)
			{
				return;
			}
			node[ID]=ed.ID;
			node[NAME]=ed.Name;
			node[PARENT]=ed.ParentID;
			if(ed.Stoped)
				node[STOPED]="y";
			else
				node[STOPED]="n";
		}

		/// <summary>
		/// Builds a row from the node's table with id -999, an empty name and the given node as
		/// parent. The row is not added to the table, so the tree does not change.
		/// </summary>
		public static DbTreeNode BlankNode(DbTreeNode node)
		{
			DataRow dr =node.valObject.Table.NewRow();
			dr[ID]=-999;
			dr[NAME]="";
			dr[PARENT]=node[ID];
			dr[STOPED]="n";

			return new DbTreeNode(dr);
		}

		/// <summary>
		/// Returns only the immediate children, whereas AddSons descends through every level.
		/// </summary>
		public static EtypeCollection DirectSons(EtypeData etype)
		{
			EtypeCollection ec=new EtypeCollection();
			DbTreeNode dt =(DbTreeNode)EtypeHelper.Tree.HasChild(etype.ID.ToString());
			if(dt.Branch!=null)
			{
				for(int i=0;i<dt.Branch.Count;i++)
				{
					ec.Add(GetEtypeData(dt.Branch[i]));

				}
			}

			return ec;
		}
		
	}
}
