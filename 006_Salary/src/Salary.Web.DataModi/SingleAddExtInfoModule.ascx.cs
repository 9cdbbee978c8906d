/*
 * A user control that displays and saves one extension property table for one employee. The host
 * must call Set with an ExtProperties and a property name before the control is used. OnPreRender
 * then draws an editing table with TableBuilder: a title row, the latest stored values and an
 * input row, emitted with client script and XML data islands. On Save, the XML posted by the
 * client is taken from the cache by the key in TxtXml, turned into a Matrix and written inside a
 * transaction. The result is raised through UpdateOK or UpdateError. BtnModi switches the hints
 * and prefilled values to modify mode for that request, and BtnDel removes the last record.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Fetch.Common;
using Fetch.WebControls;
using Salary.Common.Context;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Common.Enum;
using Salary.Common.Field;
using Salary.Web.Special.TFGZ;
using System.Runtime.CompilerServices;

namespace Salary.Web.DataModi
{
	public class SingleAddExtInfoModule : System.Web.UI.UserControl ,Salary.DataAccess.ICommandCaller
	{
		#region 控件鸣及变量声明
		protected System.Web.UI.WebControls.Table TblData;
		protected System.Web.UI.WebControls.Table TblDataTitle;
		protected Fetch.WebControls.TextButton BtnSave;
		/// <summary>
		/// Holds a cache key, not the XML itself. GetXmlFromCache reads and removes the entry
		/// behind it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden TxtXml;
		protected System.Web.UI.WebControls.Literal DataIsland;
		protected System.Web.UI.WebControls.Literal DataIslandBlank;
		protected Fetch.WebControls.TextButton BtnReset;

		Fetch.Common.WebCommonDialog Dialog;
		ExtProperty prop;
		ExtProperties props=null;
		int empid;		//!!!使用前请务必先Set该属性
		protected Fetch.WebControls.TextButton BtnModi;
		protected Fetch.WebControls.TextButton BtnDel;
        string propName;	//!!!使用前请务必先Set该属性

		#endregion
		#region 事件
		/// <summary>
		/// Dialog is created here on every load, and Save and BtnDel_Click rely on it.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			this.BtnSave.Click +=new EventHandler(BtnSave_Click);
			this.BtnDel.Click +=new System.EventHandler(this.BtnDel_Click);
			this.BtnModi.Click +=new System.EventHandler(this.BtnModi_Click);
			Dialog=new Fetch.Common.WebCommonDialog(this.Page);
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit (e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#region 方法
		/// <summary>
		/// The form calls this from Page_Load and whenever the tab or employee changes. prop stays
		/// null until then, and OnPreRender draws nothing while it is null.
		/// </summary>
		public void Set(ExtProperties _props,string prop_name)
		{
			empid=_props.EmpId;
			propName=prop_name;
            Salary.Common.Context.WebContext c = new WebContext(this.Page);

			props=_props;
			 prop=props.GetProperty(propName,c);
		}

		/// <summary>
		/// 保存关闭当前的模块
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		#endregion

		/// <summary>
		/// Does nothing when TxtXml is empty. A missing cache entry shows a message and raises no
		/// event. A failed permission check raises UpdateError.
		/// </summary>
		public  void Save()
		{
			Dialog.WaitObject="TblData";
			if(TxtXml.Value!="")
			{
				XmlDocument xmldoc=GetXmlFromCache();
				if(xmldoc==null)
				{
					Dialog.ShowMessage("提交数据失败，再试一次。");
					return;
				}

				Matrix m=new Matrix(xmldoc);

				Salary.Common.Context.WebContext c=new Salary.Common.Context.WebContext(this.Page);
					
				//检查数据修改权限
				if(!prop.CanWrite(c))
				{
					Dialog.ShowMessage(string.Format("没有修改人员({0})的{1}的权限",empid,prop.ExtTable.TableName));
					this.OnUpdateError(null);
					return;
				}

				// SetExeInfo, the conversion, the accept and the save all run in one transaction.
				// Any exception rolls it back and raises UpdateError, and the context is closed in
				// every case.
				c.BeginTrans();
				try
				{
					if(exeInfoContainer!=null)
						prop.SetExeInfo(exeInfoContainer);

					ListDictionary lm=prop.GetListDictionary(m,1);
					prop.AcceptSingleListDictionary(lm,c);
					prop.SaveDirect(c);

					c.Commit();

					//刷新
					ExtProperties props=new ExtProperties(empid,c);
					prop=props.GetProperty(propName,c);

					this.OnUpdateOK(null);
				}
				catch(Exception exp)
				{
					c.Rollback();
                    Dialog.ShowError("保存" + prop.ExtTable.TableName + "失败", exp);
					this.OnUpdateError(null);
				}
				finally
				{
					c.Close();
				}
			}
		}

		private XmlDocument GetXmlFromCache()
		{
			// The entry is removed and TxtXml is cleared before the null check, so each key works
			// once. A resubmission with the same key yields null.
			object ho=this.Cache.Get(TxtXml.Value);

			this.Cache.Remove(TxtXml.Value);
			TxtXml.Value="";
			if(ho==null)
				return null;

			return (XmlDocument)ho;
		}
		
		//绘制表格
		protected override void OnPreRender(EventArgs e)
		{
			// Drawing in PreRender lets the table reflect click handlers that ran earlier in the
			// request, such as Save's reload or modimode.
			if(prop!=null)
				DrawTable();//可以改到事件OnLoad里面

			base.OnPreRender (e);
		}

		private void DrawTable()
		{

			//--获取数据集----
			Salary.Common.Context.WebContext c=new Salary.Common.Context.WebContext(this.Page);
			
			//获取扩展参数当前值
			System.Data.DataRow[] rowsValue= prop.GetRows(TimeController.CurrentDate(c));
			// datacount later becomes DataMatrixRowCount (datacount-1) in the client script.
			int datacount=rowsValue.Length;
			
			//--Table对象配置---
			TableBuilder tb=new TableBuilder();
			tb.TitleSpan=false;
			tb.TblData=TblData;
			tb.TblKey=null;
			tb.TblDataTitle=TblDataTitle;
			tb.TblKeyTitle=null;
			tb.TblKeyBind=false;

			Matrix data_title=prop.GetTitleMatrix();
			Matrix data=prop.GetDataMatrix(c);
			
			//-----绘组显示信息矩阵。包括属性和属性的最近修改值----
			Matrix value=new Matrix(data_title.ColCount+1,2);
			for(int i=1; i <= data_title.ColCount;i++)
			{
				value[1,i]=data_title[1,i];	//第一行
				// Row 2 column i reads the last data row at column i+data_title.ColCount. With 4
				// title columns, columns 1–3 take data columns 5–7, and column 4 is left empty for
				// the hint.
				if(data.RowCount>0 && i< data_title.ColCount)
					value[2,i]=data[data.RowCount,i+data_title.ColCount];//上一条记录的数据
				else
					value[2,i]="";
			}
			
			//附加一列“上一记录的提示”
			value[1,data_title.ColCount]=" ";
			if(!modimode)
			{
				value[2,data_title.ColCount]="←最近一条"+prop.ExtTable.TableName;
			}
			else
			{
				value[2,data_title.ColCount]="←旧值";
			}

			//-----绘修改值矩阵------------------
			Matrix blank_row=prop.GetBlankRowMatrix(c);

			//附加一列在左边（1），与属性列的偏移量（1），“本次将输入的值提示”
			Matrix bl=new Matrix(blank_row.ColCount+2,1);

			//输入值的提示
			if(!modimode)
			{
				bl[1,bl.ColCount]="←新值";
			}
			else
			{
				bl[1,bl.ColCount]="←修改";
				// In modify mode with at least one record, the input row is prefilled from the
				// last record. With ColCount 4, bl columns 1–3 get data columns 1–3 and bl columns
				// 6–8 get data columns 5–7.
				if(data.RowCount>=1)
				{
					for(int i=1;i<data_title.ColCount;i++)
					{
						bl[1,i]=data[data.RowCount,i];
						bl[1,i+data_title.ColCount+1]=data[data.RowCount,i+data_title.ColCount];
					}
				}
			}

			//-----生成表格对象------
			tb.Cols=new TableBuilderColumn[prop.ExtTable.Fields.Count+2];

			//设置表格属性
			for(int i=0;i<tb.Cols.Length;i++)
			{
				tb.Cols[i]=new TableBuilderColumn();
				tb.Cols[i].NullAble=true;
			}
			tb.SetMatrix(value,bl);

			// The last column only carries the hint and is hidden. The second-last is shown as a
			// non-key string column.
			tb.Cols[tb.Cols.Length-1].Visible=false;//虚拟出来的列，放置提示信息
			tb.Cols[tb.Cols.Length-2].IsKey=false;
			tb.Cols[tb.Cols.Length-2].HasDispCol=true;
			tb.Cols[tb.Cols.Length-2].DataType=typeof(string);

			//设置表格属性
			for(int i=1;i<tb.Cols.Length-1;i++)
			{
                tb.Cols[i - 1].DataType = ((UnSchemedField)prop.ExtTable.Fields[i - 1]).DataType.Type;

				string str="";
                // A declared length is used when it is a positive integer. Otherwise the type
                // decides: Int gives 4, Decimal 9 and DateTime 10, and other types leave DataLen
                // unset.
                if (PowerTools.IsInteger(((UnSchemedField)prop.ExtTable.Fields[i - 1]).Len)
                    && int.Parse(((UnSchemedField)prop.ExtTable.Fields[i - 1]).Len) > 0)
                {
                    int len = int.Parse(((UnSchemedField)prop.ExtTable.Fields[i - 1]).Len);
                    str = len.ToString();
                }
				if(str!="")
					tb.Cols[i-1].DataLen=int.Parse(str);
				else
				{
					if(tb.Cols[i-1].DataType==SupportedType.Int.Type)
						tb.Cols[i-1].DataLen=4;
					if(tb.Cols[i-1].DataType==SupportedType.Decimal.Type)
						tb.Cols[i-1].DataLen=6+3;
					if(tb.Cols[i-1].DataType==SupportedType.DateTime.Type)
						tb.Cols[i-1].DataLen=10;
				}
				tb.Cols[i-1].AllowEdit=true;
				tb.Cols[i-1].EditControl="Text1";

                tb.Cols[i - 1].NullAble = prop.ExtTable.Fields[i - 1].CanBeNull;
				tb.Cols[i-1].HasDispCol=true;

				//检查是,则把
				if(i-1 < prop.ExtTable.Fields.Count
					&& prop.ExtTable.Fields[i-1].EnumID!=0)
				{
					Salary.Common.Enum.Enum re=null;

					// The enum is loaded once and kept on the field for later draws.
					if(prop.ExtTable.Fields[i-1].Enum==null)
						prop.ExtTable.Fields[i-1].Enum=EnumDataAccess.GetEnumByID(prop.ExtTable.Fields[i-1].EnumID,c);

					if(prop.ExtTable.Fields[i-1].Enum is ProxyEnum) {
                        ProxyEnum pe = (ProxyEnum)prop.ExtTable.Fields[i - 1].Enum;

						// EnumFieldIndex -1 means not yet resolved, so the fields are searched for
						// the one named by EnumField. A miss stores -2, which prevents repeated
						// searches and leaves the column as a plain Text1 input.
						if(prop.ExtTable.Fields[i-1].EnumFieldIndex==-1 &&
							prop.ExtTable.Fields[i-1].EnumField!=""
                            && (UnSchemedField)prop.ExtTable.Fields[i - 1] != null)
						{
							int j=0;
                            for (; j < prop.ExtTable.Fields.Count; j++)
                                if (((UnSchemedField)prop.ExtTable.Fields[j]).Name == prop.ExtTable.Fields[i - 1].EnumField)
                                    break;
							if(j<prop.ExtTable.Fields.Count)
								prop.ExtTable.Fields[i-1].EnumFieldIndex=j;
							else
								prop.ExtTable.Fields[i-1].EnumFieldIndex=-2;
						}

						if(prop.ExtTable.Fields[i-1].EnumFieldIndex>=0) {
                            re = pe;
                        }
					} else {
                        re = prop.ExtTable.Fields[i - 1].Enum;
                    }

					if(re!=null)
					{
						int max_text_len=0;

						//从枚举值集合里面找到最长的枚举名
						if(re is ProxyEnum) {

							//获取枚举值
							if(prop.ExtTable.Fields[i-1].EnumFieldIndex>=0) {

								ProxyEnum pe = (ProxyEnum)re;
								tb.Cols[i-1].Attributes["EnumField"]=prop.ExtTable.Fields[i-1].EnumFieldIndex.ToString();
                                Fetch.Common.NameValueCollection nvc = pe.GetProxyKeys();
                                for (int y = 0; y < nvc.Count; y++ )
                                {
                                    if (pe.SetProxyKey(nvc[y]._Text, c))
                                    {
                                        for (int j = 0; j < pe.Count; j++)
                                        {
                                            int temp = PowerTools.RealLen(pe[j].Name, 1.765F);
                                            if (temp > max_text_len)
                                                max_text_len = temp;
                                        }
                                    }
                                }
                            }
                        } else {
                            for (int j=0;j<re.Count;j++)
                            {
                                int temp=PowerTools.RealLen(re[j].Name,1.765F);
                                if(temp>max_text_len)
                                    max_text_len=temp;
                            }
                        }

						tb.Cols[i-1].EditControl="EnumSelect";
						tb.Cols[i-1].Attributes["EnumID"]=re.ID.ToString();
						tb.Cols[i-1].DispLen=max_text_len+1;
					}
					else
						tb.Cols[i-1].EditControl="Text1";
				}
			}

			//获取表格已经初始化的Xml代码
			tb.DrawTable();

			// Both data islands start with the same XML of the input row.
			this.DataIslandBlank.Text=bl.GetXmldoc().InnerXml;
			this.DataIsland.Text=bl.GetXmldoc().InnerXml;

			// Passes the title height, maxrow 0 and maxcol DataDispColCnt-1 to the client, then
			// calls CommTableResize and load.
			this.Page.RegisterStartupScript("CommonTableResize",
				string.Format("<script language=javascript>var TblData="+TblData.ClientID+";var TblDataTitle="+TblDataTitle.ClientID+";CommonTableTitleHeight={0};maxrow={1};maxcol={2};CommTableResize();load();</script>",
				tb.TitleHeight,0,tb.DataDispColCnt-1));
			// Exposes the hidden TxtXml element and the matrix sizes to client script, with
			// allowAdd "0".
			this.Page.RegisterStartupScript("MatrixSize",
				"<script language=\"javascript\">var __TxtXml=document.Form1."+TxtXml.ClientID+
				";var allowAdd=\"0\";var TitleMatrixRowCount=1;var MatrixColCount="+tb.Cols.Length
				+";var DataMatrixRowCount=" + (datacount-1)+";</script>");
			TblData.Attributes["dataSrc"]="#Data";
		}

		#region ICommandCaller 成员
		//描述
		public string CallerDescription
		{
			get
			{
                return "单笔增加" + propName;
			}
		}

		//样式
		public Salary.DataAccess.ICommandCallerStyle CallerStyle
		{
			get
			{
				return Salary.DataAccess.ICommandCallerStyle.SingleMode;
			}
		}
		#endregion

		#region 控件事件
		//更新成功
		public event System.EventHandler UpdateOK;
		//更新失败
		public event System.EventHandler UpdateError;
		//更新空
		public event System.EventHandler UpdateNull;

		/// <summary>
		/// These On methods raise their events with null EventArgs, so handlers receive e as null.
		/// </summary>
		protected virtual void OnUpdateOK(System.EventArgs e)
		{
			if(UpdateOK!=null)
				UpdateOK(this,e);
		}

		protected virtual void OnUpdateError(System.EventArgs e)
		{
			if(UpdateError!=null)
				UpdateError(this,e);
		}

		protected virtual void OnUpdateNull(System.EventArgs e)
		{
			if(UpdateNull!=null)
				UpdateNull(this,e);
		}

        /// <summary>
        /// Excluded from binary serialization. It is set by the host before Save, which applies it
        /// through SetExeInfo.
        /// </summary>
        [NonSerialized]
        System.Xml.XmlElement exeInfoContainer=null;
		public System.Xml.XmlElement ExeInfoContainer
		{
			get
			{
				return exeInfoContainer;
			}
			set
			{
				exeInfoContainer=value;
			}
		}

		#endregion

		/// <summary>
		/// Checks write permission, selects all rows with "1=1", and if Last() succeeds deletes
		/// with -1 and saves. Unlike Save, this runs without a transaction and raises no success
		/// event.
		/// </summary>
		private void BtnDel_Click(object sender, System.EventArgs e)
		{
			WebContext c=new WebContext(this.Page);

			//检查数据修改权限
			if(!prop.CanWrite(c))
			{
				Dialog.ShowMessage(string.Format("没有修改人员({0})的{1}的权限",empid,prop.ExtTable.TableName));
				this.OnUpdateError(null);
				return;
			}

			//选择操作无效行索引
			prop.Select("1=1");
			if(prop.Last())
			{
				prop.Delete(-1);
				prop.SaveDirect(c);
			}
		}

		/// <summary>
		/// The control is created anew on each request, so this is false unless BtnModi was clicked
		/// in the current postback. The click runs before OnPreRender, so the drawn table uses the
		/// modify-mode hints and prefill.
		/// </summary>
		private bool modimode=false;
		private void BtnModi_Click(object sender, System.EventArgs e)
		{
			modimode=true;
		}
	}
}
