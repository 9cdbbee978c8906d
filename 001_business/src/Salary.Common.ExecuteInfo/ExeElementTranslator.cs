/*
 * Links execution records to XML elements. ExecuteInfoBase creates an element named by the
 * subclass's NodeName and appends it under a parent record or container element. It then reads and
 * writes that element's attributes through a string indexer. GetTranslator maps an element's local
 * name to a translator type through the "ExecuteInfoTranslator" configuration section and builds
 * it with the element. ExecuteInfoTranslator walks child elements recursively, getting a
 * translator for each one, and subclasses store their display text in the TranslatedMessage
 * attribute.
 */
using System;
using System.Xml;
using System.Configuration;
using Fetch.Common;
using Salary.Common.Context;

namespace Salary.Common.ExecuteInfo
{
	/// <summary>
	/// 将执行信息的类的实例转换成Xml格式
	/// </summary>
	public abstract class ExecuteInfoBase
	{
		private XmlElement _XmlElement;
        /// <summary>
        /// Read by the base constructors before the derived constructor body runs, so an override
        /// must not depend on state that the derived constructor sets.
        /// </summary>
        public abstract string NodeName{get;}

        public ExecuteInfoBase(ExecuteInfoBase parent)
        {
            if (parent == null)
            {
                // A null parent is rejected up front, since the element must be created in and
                // appended to the parent's document.
                throw new Exception("");
            }
            this._XmlElement = parent.XmlElement.OwnerDocument.CreateElement(NodeName);
            parent.XmlElement.AppendChild(this._XmlElement);
        }

        /// <summary>
        /// The container must be a node that has an OwnerDocument, such as an element; an
        /// XmlDocument itself reports a null OwnerDocument.
        /// </summary>
        public ExecuteInfoBase(XmlElement container)
        {
            this._XmlElement = container.OwnerDocument.CreateElement(NodeName);
            container.AppendChild(this._XmlElement);
        }

        public string Message
        {
            get { return this["Message"]; }
            set { this["Message"] = value; }
        }

        public XmlElement XmlElement
        {
            get { return _XmlElement; }
        }
		/// <summary>
		/// 在每个执行信息的基类随后都会有该属性，用来记录执行所花去的时间
		/// </summary>
		public long SpentTime
		{
			// Stored as a decimal string attribute; a missing or non-integer value reads back as 0
			// through GetLong.
			get{return this.GetLong("SpentTime");}
			set{this["SpentTime"] = value.ToString();}
		}
		
        /// <summary>
        /// A read returns an empty string for a missing attribute, so callers cannot tell "absent"
        /// from "empty". A write creates the attribute on first use and overwrites it after that.
        /// </summary>
        public string this[string key]
        {
            get
            {
                XmlAttribute att = this.XmlElement.Attributes[key];
                if (att != null)
                {
                    return att.Value;
                }
                return String.Empty;
            }
            set
            {
                XmlAttribute att = this._XmlElement.Attributes[key];
                if (att == null)
                {
                    att = this._XmlElement.OwnerDocument.CreateAttribute(key);
                    this._XmlElement.Attributes.Append(att);
                }
                att.Value = value;
            }
        }

		/// <summary>
		/// Parses only when PowerTools.IsInteger accepts the text; "1500" gives 1500, while "" or a
		/// missing attribute gives 0.
		/// </summary>
		public long GetLong(string key)
        {
            string timeStr = this[key];
           
            if (PowerTools.IsInteger(timeStr))
            {
                return Int64.Parse(timeStr);
            }
            else
            {
                return 0;
            }
        }

		
        public DateTime GetDateTime(string key, string format)
        {
            return DateFormat.Format(this[key], format);
        }

        /// <summary>
        /// 在config里面定义了execute info元素被XmlElement表示出来后，在不同场合下如何个性化解释该元素的配置信息
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static ExecuteInfoTranslator GetTranslator(XmlElement xml)
        {
            // Returns null when the section is not configured. Otherwise the element's LocalName
            // picks the type, and the element is passed as the single constructor argument.
            System.Collections.Specialized.NameValueCollection section = (System.Collections.Specialized.NameValueCollection)ConfigurationSettings.GetConfig("ExecuteInfoTranslator");
            if (section == null)
            {
                return null;
            }
            ObjectTypeSettings ot = new ObjectTypeSettings(section, xml.LocalName);
            return (ExecuteInfoTranslator)ot.Create(new object[] { xml });

        }

	}
	
	/// <summary>
	/// 转换器的基类，用来设置如何个性化解释执行信息Xml的配置
	/// </summary>
	public class ExecuteInfoTranslator
	{
		protected XmlElement _Xml;

        public ExecuteInfoTranslator(XmlElement xml)
        {
            this._Xml = xml;
        }

		
		
		/// <summary>
		/// 解析执行信息与用户职责相关的部分
		/// </summary>
		public virtual void Translate(Context.Context context )
		{
			// Every child node is cast to XmlElement, so a text or comment child under a record
			// would throw InvalidCastException here. The recursion continues as each child
			// translator calls its own Translate.
			for (int i=0; i < this._Xml.ChildNodes.Count; i++)
			{
				ExecuteInfoTranslator tlt = ExecuteInfoBase.GetTranslator((XmlElement)this._Xml.ChildNodes[i]);
				tlt.Translate(context);
			}
		}


        /// <summary>
        /// 取出XmlElement的某个属性值
        /// </summary>
        /// <param name="key">属性值的关键字</param>
        /// <returns>属性内容</returns>
        public string Get(string key)
        {
            XmlAttribute att = _Xml.Attributes[key];
            if (att != null)
            {
                return att.Value;
            }
            return String.Empty;
        }

        /// <summary>
        /// 将执行信息的内容解析掉，用来显示
        /// </summary>
        /// <param name="description">要设置的属性关键字</param>
        public void Set(string description)
        {
            // Always writes the TranslatedMessage attribute, replacing any earlier translation on
            // the same element.
            XmlAttribute att = this._Xml.Attributes["TranslatedMessage"];
            if (att == null)
            {
                att = this._Xml.OwnerDocument.CreateAttribute("TranslatedMessage");
                this._Xml.Attributes.Append(att);
            }
            att.Value = description;
        }

	}
}
