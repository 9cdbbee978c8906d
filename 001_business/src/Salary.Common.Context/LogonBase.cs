/*
 * Holds a logged-on user's identity: login name, real name, login class name, a 248-bit permission
 * set all false at start, and a table of extra properties. That table can be flattened to one
 * string and rebuilt from it. The mailbox is opened on the first message and is not serialized, so
 * a deserialized instance opens it again when the next message arrives.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Fetch.Common;
using Salary.Common.Field;

namespace Salary.Common.Context
{
	/// <summary>
	/// 用户登录基本类
	/// </summary>
	[Serializable]
	public class LogonBase
	{
		/// <summary>
		/// 登录名属性值
		/// </summary>
		protected string m_strLoginName;
		/// <summary>
		/// 真实姓名，在定义用户时指定
		/// </summary>
		protected string m_strRealName;
		/// <summary>
		/// 此Hash表记录要求持久化的登录对象的其它属性值
		/// </summary>
		protected Hashtable m_hsExtProp;
		/// <summary>
		/// 登录对象的类名，第一个.后面的字符串。
		/// </summary>
		protected string m_strLoginClassName;
		/// <summary>
		/// 	用来记录该用户的所有权限
		/// </summary>
		private BitArray m_strPurview = new BitArray(248, false);

		[NonSerialized]
		private MailBox mb = null;

		public LogonBase()
		{
		}

        public string LoginClassName
        {
            get { return m_strLoginClassName; }
        }

		/// <summary>
		///  登录名
		/// </summary>
		public string LoginName
		{
			get{return m_strLoginName;}
		}

		/// <summary>
		/// 真实名称
		/// </summary>
		public string RealName
		{
			get{ return m_strRealName; }
			set{ m_strRealName=value; }
		}

		/// <summary>
		/// 一个类似于Hashtable的方法索引器，详细参见Hashtable的介绍
		/// </summary>
		public object this[object param]
		{
			get
			{
                return m_hsExtProp[param];
			}
			set
			{
				m_hsExtProp[param]=value;
			}
		}

		/// <summary>
		/// 用户的权限
		/// </summary>
		public BitArray Purview
		{
			get{ return m_strPurview; }
			set{ m_strPurview=value; }
		}

		/// <summary>
		/// 从序列化字符串设置扩充属性
		/// </summary>
		/// <param name="extProp">扩充属性字符串的序列</param>
		public void SetExtPropsFromString(string extProp)
		{
			// Existing extra properties are dropped first, so the string replaces the table
			// instead of merging into it. An empty string leaves the table empty.
			m_hsExtProp.Clear();
			if(extProp!="")
			{
				// Entries are separated by '~' and each must be name|type|value with a non-empty
				// name. Other entries are skipped; for example, "a|b" has two parts and is
				// ignored.
				string[] arrOne=extProp.Split("~".ToCharArray());
				for(int i=0;i<arrOne.Length;i++)
				{
					if(arrOne[i]!=null && arrOne[i]!="")
					{
						string[] arrTwo=arrOne[i].Split("|".ToCharArray());
						if(arrTwo.Length==3 && arrTwo[0]!="")
						{
                            SupportedType sup=new SupportedType(arrTwo[1]);
							object o=sup.FromString(arrTwo[2]);
                            
							// When the type cannot convert the value, the raw text is stored
							// instead. A repeated name makes Hashtable.Add throw.
							if(o!=null)
							{
								m_hsExtProp.Add(arrTwo[0],o);
							}
							else
							{
								m_hsExtProp.Add(arrTwo[0],arrTwo[2]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 返回扩充属性序列化表达
		/// </summary>
		/// <returns>返回属性序列</returns>
		public string ExtPropString()
		{
			string properties="";
			foreach(string p in m_hsExtProp.Keys)
			{
				if(properties!="")
				{
					properties+="~";
				}
				object d=m_hsExtProp[p];
                // Writes the name|type|value form that SetExtPropsFromString reads, with DateTime
                // values as yyyyMMdd and all others through ToString.
                SupportedType dType = new SupportedType(d.GetType());
				properties+=p+"|"+dType.ShortName+"|";
                if (dType == SupportedType.DateTime)
                {
                    properties += DateFormat.Format((DateTime)d,"yyyyMMdd");
                }
                else
                {
                    properties += d.ToString();
                }
			}
			return properties;
		}

		/// <summary>
		/// 接收文本消息。
		/// </summary>
		/// <param name="title">消息标题</param>
		/// <param name="content">消息内容</param>
		public void AcceptTextMessage(string title,string content)
		{
			// Each message is appended to the user's mailbox file, which is saved at once.
			if(mb == null)
			{
				mb = new MailBox(LoginName);
			}
			mb.AddTextView(title,content,DateTime.Now);
		}

		/// <summary>
		/// 接收HTML格式消息
		/// </summary>
		/// <param name="title">消息标题</param>
		/// <param name="content">消息内容</param>
		public void AcceptHtmlMessage(string title,string content)
		{
			if(mb == null)
			{
				mb = new MailBox(LoginName);
			}
			mb.AddHtmlView(title,content,DateTime.Now);
		}
	}
}
