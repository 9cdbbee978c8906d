/*
 * Models a batch modification. A Batch has a name, a condition expression and a list of BatchItem
 * entries, each pairing a target field with an expression. Typed collections hold the items and
 * the batches. Batch implements IEtypeObject, so its etype selection is stored under the
 * BatchModiEtype table keyed by batch_id.
 */
using System;
using System.Collections;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.DataModi.Batch
{
	/// <summary>
	/// 批量修改定义：名称、人员类型、条件和各修改项目（项目 = 表达式），存于 BatchModi
	/// </summary>
	[Serializable]
	public class Batch : IEtypeObject
	{
		/// <summary>
		/// Guid.Empty until BatchDataAccess.Insert assigns a new id or Search reads one.
		/// </summary>
		private Guid _ID = Guid.Empty;
		private string _Name = "";
		private EtypeSelection _ES;
		private Salary.Common.Expression.Expression _Where = new Salary.Common.Expression.Expression("");
		private BatchItemCollection _ModiItems = new BatchItemCollection();

		public Batch()
		{
		}

		public Guid ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>修改的条件</summary>
		public Salary.Common.Expression.Expression Where
		{
			get { return _Where; }
			set { _Where = value; }
		}

		public BatchItemCollection ModiItems
		{
			get { return _ModiItems; }
		}

		#region IEtypeObject
		public string TableName
		{
			get { return "BatchModiEtype"; }
		}

		public string KeyFieldName
		{
			get { return "batch_id"; }
		}

		public object KeyValue
		{
			// The key is the Guid's string form, the same text that BatchModi.batch_id holds.
			get { return _ID.ToString(); }
		}

		public EtypeSelection ES
		{
			get
			{
				// With no selection set, the first read creates one from "*0", so ES is never
				// null.
				if (_ES == null)
					_ES = new EtypeSelection("*0");
				return _ES;
			}
			set { _ES = value; }
		}
		#endregion
	}

	/// <summary>
	/// 批量修改的一个项目：把字段改为表达式的值
	/// </summary>
	[Serializable]
	public class BatchItem
	{
		private Batch _Batch;
		private DataField _ItemField = new DataField("", "");
		private Salary.Common.Expression.Expression _ItemExpression = new Salary.Common.Expression.Expression("");

		public BatchItem(Batch batch)
		{
			_Batch = batch;
		}

		public DataField ItemField
		{
			get { return _ItemField; }
			set { _ItemField = value; }
		}

		public Salary.Common.Expression.Expression ItemExpression
		{
			get { return _ItemExpression; }
			set { _ItemExpression = value; }
		}
	}

	[Serializable]
	public class BatchItemCollection : CollectionBase
	{
		public BatchItem this[int index]
		{
			get { return (BatchItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(BatchItem item)
		{
			return List.Add(item);
		}
	}

	/// <summary>
	/// 批量修改定义的列表
	/// </summary>
	[Serializable]
	public class BatchList : CollectionBase
	{
		public Batch this[int index]
		{
			// The list has no setter; entries can only be added.
			get { return (Batch)List[index]; }
		}

		public int Add(Batch batch)
		{
			return List.Add(batch);
		}
	}
}
