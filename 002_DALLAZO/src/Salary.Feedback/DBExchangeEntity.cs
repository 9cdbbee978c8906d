/*
 * Exports one database record and its detail rows to an XML folder, and imports such a folder back
 * into the database. The constructor reads the master table, key field, display field and detail
 * tables for the element name from `exchange.config.DBElement`. `GenerateElement` then loads the
 * matching rows, calls the `PutAddtional` hook and writes them through `PutEntityToBag`.
 * `AcceptElement` reads the folder back through `GetElementFromBag`, deletes the old rows by key
 * and writes the copies. Subclasses override the two hooks and the two bag methods to carry extra
 * tables or change where the schema file goes.
 */
using Fetch.Common;
using Salary.Common;
using Salary.Common.Context;
using Salary.Common.Expression;
using Salary.Common.Field;
using Salary.SystemFramework;
using System;
using System.Data;
using System.IO;

namespace Salary.Feedback
{
    /// <summary>
    /// 基本型数据，从数据库得到其数据，写到xml
    /// 以及将xml内容，入库
    /// </summary>
    public class DBExchangeEntity : IExchangerEntity
    {
        /// <summary>
        /// 所属的Exchange对象
        /// </summary>
        public Exchange exchange;
        /// <summary>
        /// 元素的名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 主表名称
        /// </summary>
        public string MasterTable;
        /// <summary>
        /// 主表主键
        /// </summary>
        public string KeyField;
        /// <summary>
        /// 显示字段
        /// </summary>
        public string DisplayField;

        /// <summary>
        /// 键值
        /// </summary>
        public string KeyValue;

        /// <summary>
        /// 附表
        /// </summary>
        public Detail[] details;
        /// <summary>
        /// Set by the constructor, replaced in `GenerateElement` by the record's `DisplayField`
        /// value, and used to build `EntityName`.
        /// </summary>
        private string display = "";//显示名
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_exchange"></param>
        public DBExchangeEntity(Exchange _exchange)
        {
            exchange = _exchange;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_exchange"></param>
        /// <param name="name"></param>
        /// <param name="keyValue"></param>
        /// <param name="_display"></param>
        public DBExchangeEntity(Exchange _exchange, string name, string keyValue, string _display)
        {
            exchange = _exchange;
            Name = name;
            KeyValue = keyValue;
            this.display = _display;
            // Looks up this element's configuration row by name; the name is quoted into the
            // filter as it stands.
            DataRow[] drs = exchange.config.DBElement.Select("Name='" + name + "'");
            // The configuration is copied only when exactly one row matches; otherwise
            // `MasterTable`, `KeyField`, `DisplayField` and `details` stay unset.
            if (drs.Length == 1)
            {
                ExchangeConfig.DBElementRow dr = drs[0] as ExchangeConfig.DBElementRow;
                MasterTable = dr.MasterTableName;
                this.KeyField = dr.KeyField;
                this.DisplayField = dr.DisplayField;
                //附表
                ExchangeConfig.DBDetailsRow[] drds = dr.GetDBDetailsRows();
                // One `Detail` per configured detail row, in the order the configuration returns
                // them.
                this.details = new Detail[drds.Length];
                for (int i = 0; i < drds.Length; i++)
                {
                    this.details[i] = new Detail();
                    this.details[i].DetailTable = drds[i].DetailTableName;
                    this.details[i].ForeignKey = drds[i].ForeignKeyField;
                    // The relation columns are optional, so each is copied only when set;
                    // otherwise the `Detail` keeps its "" default, which `GenerateElement` uses to
                    // pick the query form.
                    if (!drds[i].IsRelateTableNull())
                    {
                        this.details[i].RelateTable = drds[i].RelateTable;
                    }
                    if (!drds[i].IsRelationNull())
                    {
                        this.details[i].Relation = drds[i].Relation;
                    }
                    if (!drds[i].IsKeyFieldNull())
                    {
                        this.details[i].KeyField = drds[i].KeyField;
                    }
                    if (!drds[i].IsModeNull())
                    {
                        this.details[i].Mode = drds[i].Mode;
                    }
                }
            }
        }

        /// <summary>
        /// 从数据库得到记录，生成Element
        /// </summary>
        /// <param name="context">context</param>
        public void GenerateElement(Context context)
        {
            DataSet ds = new DataSet();
            IDbCommand cmd = context.GetCommand();
            cmd.CommandText = "select * from " + MasterTable;
            // Only the schema is loaded here, to learn the key column's .NET type before the key
            // value is turned into a SQL literal.
            context.db.FillSchema(cmd, SchemaType.Source, ds, MasterTable);
            DataColumn dc = ds.Tables[MasterTable].Columns[KeyField];
            SupportedType st;
            // When the key column is not found, the key value is treated as a string.
            if (dc != null)
                st = new SupportedType(dc.DataType);
            else
                st = SupportedType.String;

            object objField;
            // Converts the text key to the column's type, so `DBString` can format it as the right
            // kind of literal, e.g. unquoted for a number.
            objField = st.FromString(KeyValue);
            string sql;
            int i;
            sql = "select * from " + MasterTable + " where " + KeyField + " = " + context.db.DBString(objField);
            // Every query is passed through `Expression.ToSql` with the context before it runs.
            sql = new Expression(sql).ToSql(context);
            cmd.CommandText = sql;
            // Everything after this, including the file write, happens only when at least one
            // master row matched; otherwise nothing is written.
            if (context.db.Fill(cmd, ds, MasterTable, false) > 0)
            {
                sql = "select " + DisplayField + " from " + MasterTable + " where " + KeyField + " = " + context.db.DBString(objField);
                sql = new Expression(sql).ToSql(context);
                // Replaces the display name given to the constructor with the value stored in the
                // record.
                this.display = context.ExecuteScalar(sql).ToString();
                for (i = 0; i < this.details.Length; i++)
                {
                    objField = st.FromString(KeyValue);
                    // With no related table, detail rows are matched directly on the foreign key.
                    // Otherwise the detail table is joined with `RelateTable` on `Relation`, and
                    // only the detail table's columns (`DetailTable.*`) are selected, so the
                    // filled table keeps the detail table's shape.
                    if (this.details[i].RelateTable == "")
                        sql = "select * from " + this.details[i].DetailTable + " where " + this.details[i].ForeignKey + " = " + context.db.DBString(objField);
                    else
                        sql = "select " + this.details[i].DetailTable + ".* from " + this.details[i].DetailTable
                            + "," + this.details[i].RelateTable + " where (" + this.details[i].Relation
                            + ") and " + this.details[i].ForeignKey + " = " + context.db.DBString(objField);
                    sql = new Expression(sql).ToSql(context);
                    cmd.CommandText = sql;
                    // Each detail table is filled into the same DataSet under its own table name,
                    // so all of them end up in one Main.xml.
                    context.db.Fill(cmd, ds, this.details[i].DetailTable, true);
                }
                // The hook runs after all configured tables are loaded and before the write, so
                // any tables it adds are saved too.
                PutAddtional(ds, context);
                PutEntityToBag(this, ds);
            }
        }

        /// <summary>
        /// 将ds内容写到path指向的xml文件里
        /// </summary>
        /// <param name="entity">IExchangerEntity</param>
        /// <param name="ds">DataSet</param>
        public virtual void PutEntityToBag(IExchangerEntity entity, DataSet ds)
        {
            // `exchange.ElementPath` gives a folder for this element; it is created on demand.
            string path = exchange.ElementPath(entity);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            ds.WriteXml(path + @"\Main.xml");
            // The schema goes to the parent folder and is written only if it is absent there. The
            // first element written under that parent therefore sets the schema that later reads
            // of its siblings use.
            if (!File.Exists(path + @"\..\Schema.xml"))
            {
                ds.WriteXmlSchema(path + @"\..\Schema.xml");
            }
        }

        /// <summary>
        /// 从path指向的xml文件中读到ds里面
        /// </summary>
        /// <param name="entity">IExchangerEntity</param>
        /// <param name="ds">DataSet</param>
        public virtual void GetElementFromBag(IExchangerEntity entity, DataSet ds)
        {
            string path = exchange.ElementPath(entity);
            // The schema is read before the data so that `ReadXml` fills typed tables with the
            // saved columns rather than inferring them.
            ds.ReadXmlSchema(path + @"\..\Schema.xml");
            ds.ReadXml(path + @"\Main.xml");
        }

        /// <summary>
        /// 将element的内容，入库
        /// </summary>
        /// <param name="context">context</param>
        public void AcceptElement(Context context)
        {
            // `s_ds` holds the rows read from the bag; `d_ds` receives copies of them that are
            // then written.
            DataSet s_ds = new DataSet();
            GetElementFromBag(this, s_ds);
            DataSet d_ds = new DataSet();
            // The key type is taken from the schema read from the bag, not from the database, and
            // falls back to string the same way as in `GenerateElement`.
            DataColumn dc = s_ds.Tables[MasterTable].Columns[KeyField];
            SupportedType st;
            if (dc != null)
                st = new SupportedType(dc.DataType);
            else
                st = SupportedType.String;

            object objField;
            objField = st.FromString(KeyValue);

            // The existing master record with this key is deleted first, so the imported row
            // replaces it.
            string sql = context.db.DeleteStatment(MasterTable, "", "", KeyField + " = " + context.db.DBString(objField));
            sql = new Expression(sql).ToSql(context);
            context.ExecuteNonQuery(sql);

            // `Clone` copies the structure without rows. Rows added through `ItemArray` enter
            // `d_ds` as new (Added) rows.
            d_ds = s_ds.Clone();
            foreach (DataRow row in s_ds.Tables[MasterTable].Rows)
            {
                d_ds.Tables[MasterTable].Rows.Add(row.ItemArray);
            }
            for (int i = 0; i < this.details.Length; i++)
            {
                // Every configured detail table must exist in the loaded DataSet; the copy looks
                // each one up by name.
                foreach (DataRow row in s_ds.Tables[this.details[i].DetailTable].Rows)
                {
                    d_ds.Tables[this.details[i].DetailTable].Rows.Add(row.ItemArray);
                }
            }
            // The hook runs after the copy and before any update, so it can add rows to `d_ds` or
            // change the database first.
            GetAddtional(s_ds, d_ds, context);
            // The master table is written before any detail table.
            context.db.Update(context.Connection, d_ds.Tables[MasterTable], context.Transaction);
            for (int i = 0; i < this.details.Length; i++)
            {
                // Old detail rows are deleted with the same related table and relation used on
                // export, then this detail table's copies are written.
                sql = context.db.DeleteStatment(this.details[i].DetailTable, this.details[i].RelateTable, this.details[i].Relation, this.details[i].ForeignKey + " = " + context.db.DBString(objField));
                sql = new Expression(sql).ToSql(context);
                context.ExecuteNonQuery(sql);

                context.db.Update(context.Connection, d_ds.Tables[this.details[i].DetailTable], context.Transaction);
            }
            // The final update is given the whole DataSet, which also covers tables that were not
            // written one by one, such as those a subclass adds in `GetAddtional`.
            context.db.Update(context.Connection, d_ds, context.Transaction);
        }

        /// <summary>
        /// 列出当前ConfigName可出口的主键和显示对
        /// </summary>
        /// <param name="context">context</param>
        /// <returns>NameValueCollection</returns>
        public NameValueCollection List(Context context)
        {
            NameValueCollection nvc = new NameValueCollection();
            // Column 2 is the display field, so the pairs come back ordered by display text.
            string sql = "select distinct " + this.KeyField + " ," + this.DisplayField + " from " + this.MasterTable + " order by 2";
            Expression e = new Expression(sql);
            sql = e.ToSql(context);
            context.ExecuteReader(sql);
            while (context.Reader.Read())
            {
                // The display value goes first and the key second, e.g. display "Sales" and key
                // "3" give `NameValue("Sales", "3")`.
                NameValue nv = new NameValue(context.Reader.GetValue(1).ToString(), context.Reader.GetValue(0).ToString());
                nvc.Add(nv);
            }
            // The reader on the context is closed before returning; the loop above must finish
            // first.
            context.Reader.Close();
            return nvc;
        }
        #region IExchangerEntity 成员

        /// <summary>
        /// 元素类型名称
        /// </summary>
        public string ConfigName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 元素名称
        /// </summary>
        public string EntityName
        {
            // Combines the display name and the key, e.g. display "Sales" and key "3" give
            // "Sales(3)".
            get { return this.display + "(" + this.KeyValue + ")"; }
        }

        /// <summary>
        /// 简称名称
        /// </summary>
        public string Display
        {
            get { return this.display; }
        }

        #endregion
        /// <summary>
        /// 得到额外的数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="context"></param>
        protected virtual void PutAddtional(DataSet ds, Context context)
        { }
        /// <summary>
        /// 得到额外的数据
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="context"></param>
        protected virtual void GetAddtional(DataSet source, DataSet target, Context context)
        { }
        /// <summary>
        /// 附表的名称
        /// </summary>
        public class Detail
        {
            /// <summary>
            /// 附表的名称
            /// </summary>
            public string Name;
            /// <summary>
            /// 外键
            /// </summary>
            public string ForeignKey;
            /// <summary>
            /// 细节表名称
            /// </summary>
            public string DetailTable;
            /// <summary>
            /// 关联表
            /// </summary>
            public string RelateTable = "";
            /// <summary>
            /// 关联
            /// </summary>
            public string Relation = "";
            /// <summary>
            /// 方式。目前认为1 全部覆盖， 0 同样的记录则覆盖
            /// </summary>
            public string Mode = "";
            /// <summary>
            /// 根据这个key field建立目标表与导入表的对应关系
            /// </summary>
            public string KeyField = "";
        }
    }
}
