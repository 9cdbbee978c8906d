/*
 * Typed DataSet holding a log of database backups in one table, BackUpList, whose rows carry a
 * backup date and a backup file name. The outer class caches a reference to that table, the table
 * caches its two columns, and each row caches its table, so every path that rebuilds the schema
 * (deserialization, XML reading, cloning, removal of a table or relation) ends with InitVars to
 * re-point those caches. Typed row events wrap the DataTable row events so handlers receive
 * BackUpListRow objects directly.
 */
namespace Salary.Web.BackupRestore
{
    using System;
    using System.Data;
    using System.Xml;
    using System.Runtime.Serialization;
    using System.Collections;
    using System.ComponentModel;

    [Serializable(), ToolboxItem(true), DesignerCategoryAttribute("code"), System.Diagnostics.DebuggerStepThrough()]
    public class BackupLog : DataSet
    {
        /// <summary>
        /// Cached typed reference to the "BackUpList" table; set by InitClass and InitVars, and
        /// null when the schema has no such table.
        /// </summary>
        private BackUpListDataTable tableBackUpList;

        public BackupLog()
        {
            // Handlers are attached only after InitClass, so they watch later schema changes;
            // SchemaChanged acts only on removals.
            this.InitClass();
            CollectionChangeEventHandler handler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += handler;
            base.Relations.CollectionChanged += handler;
        }

        /// <summary>
        /// Deserialization constructor: when the stream carries an XmlSchema value the schema is
        /// rebuilt from it, otherwise InitClass builds the default one; in both cases
        /// GetSerializationData then loads the data.
        /// </summary>
        protected BackupLog(SerializationInfo info, StreamingContext context)
        {
            string xmlSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (xmlSchema != null)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(xmlSchema)));
                if (ds.Tables["BackUpList"] != null)
                {
                    // The copy constructor adds a typed table with matching settings but no
                    // columns; the columns come from the Merge below.
                    base.Tables.Add(new BackUpListDataTable(ds.Tables["BackUpList"]));
                }
                base.DataSetName = ds.DataSetName;
                base.Prefix = ds.Prefix;
                base.Namespace = ds.Namespace;
                base.Locale = ds.Locale;
                base.CaseSensitive = ds.CaseSensitive;
                base.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add copies the columns from ds into the typed table already
                // added, and InitVars binds the cached column fields to them, so it must run after
                // Merge.
                base.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler handler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += handler1;
            base.Relations.CollectionChanged += handler1;
        }

        /// <summary>
        /// Returns the cached reference, which is null when the log was rebuilt from a schema
        /// without a BackUpList table.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackUpListDataTable BackUpList
        {
            get
            {
                return this.tableBackUpList;
            }
        }

        /// <summary>
        /// InitVars re-reads the table and columns by name from the copy, so its cached references
        /// point at the copy's own objects rather than this instance's.
        /// </summary>
        public override DataSet Clone()
        {
            BackupLog cln = ((BackupLog)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Tells designer serialization not to emit the tables collection; relations below are
        /// handled the same way.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Reset drops the current schema and data first, so the result holds only what the XML
        /// describes; the table is then rebuilt in the same add, Merge, InitVars order as the
        /// deserialization constructor.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            if (ds.Tables["BackUpList"] != null)
            {
                base.Tables.Add(new BackUpListDataTable(ds.Tables["BackUpList"]));
            }
            base.DataSetName = ds.DataSetName;
            base.Prefix = ds.Prefix;
            base.Namespace = ds.Namespace;
            base.Locale = ds.Locale;
            base.CaseSensitive = ds.CaseSensitive;
            base.EnforceConstraints = ds.EnforceConstraints;
            base.Merge(ds, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        /// <summary>
        /// Writes this DataSet's schema to a memory stream and rewinds it to position 0 so
        /// XmlSchema.Read parses it from the start.
        /// </summary>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }

        /// <summary>
        /// Looks the table up by name; if it is missing the field becomes null and the column
        /// refresh is skipped.
        /// </summary>
        internal void InitVars()
        {
            this.tableBackUpList = ((BackUpListDataTable)(base.Tables["BackUpList"]));
            if ((this.tableBackUpList != null))
            {
                this.tableBackUpList.InitVars();
            }
        }

        private void InitClass()
        {
            // XML writing escapes the leading space in this name, giving the root element name the
            // page uses when it creates an empty log file.
            base.DataSetName = " BackupLog";
            base.Prefix = "";
            base.Namespace = "";
            // The fixed zh-CN locale governs culture-dependent comparisons in this DataSet,
            // including Select filters.
            base.Locale = new System.Globalization.CultureInfo("zh-CN");
            // Case-insensitive comparison: a Select on BackupFileName also matches names that
            // differ only in case.
            base.CaseSensitive = false;
            base.EnforceConstraints = true;
            this.tableBackUpList = new BackUpListDataTable();
            base.Tables.Add(this.tableBackUpList);
        }

        private bool ShouldSerializeBackUpList()
        {
            return false;
        }

        /// <summary>
        /// After a table or relation is removed, InitVars clears or re-points the cached table
        /// reference; additions need no refresh.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if ((e.Action == CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }

        /// <summary>
        /// Typed table with two non-null columns. The parameterless constructor builds the columns,
        /// while the copy constructor copies only table settings and relies on a later Merge for
        /// columns.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class BackUpListDataTable : DataTable, IEnumerable
        {

            private DataColumn columnBackupDate;

            private DataColumn columnBackupFileName;

            /// <summary>
            /// Delegate fields behind the four typed events; the On... overrides below invoke them
            /// after the base DataTable event has run.
            /// </summary>
            private BackUpListRowChangeEventHandler backUpListRowChangedHandler;

            private BackUpListRowChangeEventHandler backUpListRowChangingHandler;

            private BackUpListRowChangeEventHandler backUpListRowDeletedHandler;

            private BackUpListRowChangeEventHandler backUpListRowDeletingHandler;

            internal BackUpListDataTable() :
                    base("BackUpList")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies only settings that differ from the source's DataSet, so values equal to the
            /// DataSet's stay inherited; table.DataSet is dereferenced and must be set.
            /// </summary>
            internal BackUpListDataTable(DataTable table) :
                    base(table.TableName)
            {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    base.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    base.Namespace = table.Namespace;
                }
                base.Prefix = table.Prefix;
                base.MinimumCapacity = table.MinimumCapacity;
                base.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Same as Rows.Count, so rows marked Deleted but not yet accepted are still counted.
            /// </summary>
            [BrowsableAttribute(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            internal DataColumn BackupDateColumn
            {
                get
                {
                    return this.columnBackupDate;
                }
            }

            internal DataColumn BackupFileNameColumn
            {
                get
                {
                    return this.columnBackupFileName;
                }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// BackUpListRow.
            /// </summary>
            public BackUpListRow this[int index]
            {
                get
                {
                    return ((BackUpListRow)(this.Rows[index]));
                }
            }

            public event BackUpListRowChangeEventHandler BackUpListRowChanged
            {
                // Custom accessors keep handlers in the matching private field; removing a handler
                // that was never added leaves the list unchanged.
                add
                {
                    this.backUpListRowChangedHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Combine(this.backUpListRowChangedHandler, value));
                }
                remove
                {
                    this.backUpListRowChangedHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Remove(this.backUpListRowChangedHandler, value));
                }
            }

            public event BackUpListRowChangeEventHandler BackUpListRowChanging
            {
                add
                {
                    this.backUpListRowChangingHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Combine(this.backUpListRowChangingHandler, value));
                }
                remove
                {
                    this.backUpListRowChangingHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Remove(this.backUpListRowChangingHandler, value));
                }
            }

            public event BackUpListRowChangeEventHandler BackUpListRowDeleted
            {
                add
                {
                    this.backUpListRowDeletedHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Combine(this.backUpListRowDeletedHandler, value));
                }
                remove
                {
                    this.backUpListRowDeletedHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Remove(this.backUpListRowDeletedHandler, value));
                }
            }

            public event BackUpListRowChangeEventHandler BackUpListRowDeleting
            {
                add
                {
                    this.backUpListRowDeletingHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Combine(this.backUpListRowDeletingHandler, value));
                }
                remove
                {
                    this.backUpListRowDeletingHandler = ((BackUpListRowChangeEventHandler)System.Delegate.Remove(this.backUpListRowDeletingHandler, value));
                }
            }

            public void AddBackUpListRow(BackUpListRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The ItemArray order must match the column order set in InitClass: BackupDate first,
            /// then BackupFileName.
            /// </summary>
            public BackUpListRow AddBackUpListRow(System.DateTime BackupDate, string BackupFileName)
            {
                BackUpListRow rowBackUpListRow = ((BackUpListRow)(this.NewRow()));
                rowBackUpListRow.ItemArray = new object[2] {
						BackupDate,
						BackupFileName};
                this.Rows.Add(rowBackUpListRow);
                return rowBackUpListRow;
            }

            /// <summary>
            /// Lets foreach run over the rows directly; each item comes back as object and can be
            /// cast to BackUpListRow.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                BackUpListDataTable cln = ((BackUpListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when it needs a new instance, as in Clone, so copies stay typed
            /// as BackUpListDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new BackUpListDataTable();
            }

            /// <summary>
            /// Re-binds the column fields by name; a missing column leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnBackupDate = base.Columns["BackupDate"];
                this.columnBackupFileName = base.Columns["BackupFileName"];
            }

            private void InitClass()
            {
                this.columnBackupDate = new DataColumn("BackupDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBackupDate);
                this.columnBackupFileName = new DataColumn("BackupFileName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBackupFileName);
                // Both columns reject DBNull, which keeps the row getters' direct casts valid for
                // rows that pass this constraint.
                this.columnBackupDate.AllowDBNull = false;
                this.columnBackupFileName.AllowDBNull = false;
            }

            public BackUpListRow NewBackUpListRow()
            {
                return ((BackUpListRow)(this.NewRow()));
            }

            /// <summary>
            /// Makes NewRow and rows loaded into this table produce BackUpListRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BackUpListRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(BackUpListRow);
            }

            /// <summary>
            /// Base event first, then the typed event with the same action; the row cast is valid
            /// because every row here is a BackUpListRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.backUpListRowChangedHandler != null))
                {
                    this.backUpListRowChangedHandler(this, new BackUpListRowChangeEvent(((BackUpListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.backUpListRowChangingHandler != null))
                {
                    this.backUpListRowChangingHandler(this, new BackUpListRowChangeEvent(((BackUpListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.backUpListRowDeletedHandler != null))
                {
                    this.backUpListRowDeletedHandler(this, new BackUpListRowChangeEvent(((BackUpListRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.backUpListRowDeletingHandler != null))
                {
                    this.backUpListRowDeletingHandler(this, new BackUpListRowChangeEvent(((BackUpListRow)(e.Row)), e.Action));
                }
            }

            public void RemoveBackUpListRow(BackUpListRow row)
            {
                this.Rows.Remove(row);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        public class BackUpListRow : DataRow
        {

            private BackUpListDataTable tableBackUpList;

            /// <summary>
            /// Caches the owning table at creation so the property accessors can reach the typed
            /// column references.
            /// </summary>
            internal BackUpListRow(DataRowBuilder rb) :
                    base(rb)
            {
                this.tableBackUpList = ((BackUpListDataTable)(this.Table));
            }

            public System.DateTime BackupDate
            {
                get
                {
                    // Direct cast, so a DBNull value in the column would throw
                    // InvalidCastException.
                    return ((System.DateTime)(this[this.tableBackUpList.BackupDateColumn]));
                }
                set
                {
                    this[this.tableBackUpList.BackupDateColumn] = value;
                }
            }

            public string BackupFileName
            {
                get
                {
                    return ((string)(this[this.tableBackUpList.BackupFileNameColumn]));
                }
                set
                {
                    this[this.tableBackUpList.BackupFileNameColumn] = value;
                }
            }
        }

        /// <summary>
        /// Immutable pair of the affected row and the DataRowAction the table reported.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class BackUpListRowChangeEvent : System.EventArgs
        {

            private BackUpListRow eventRow;

            private DataRowAction eventAction;

            public BackUpListRowChangeEvent(BackUpListRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BackUpListRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Represents the method that will handle the <see cref="Salary.Web.BackupRestore.BackupLog.BackUpListRowChangeEvent"/> event. 
        ///</summary>
        public delegate void BackUpListRowChangeEventHandler(object sender, BackUpListRowChangeEvent e);
    }
}
