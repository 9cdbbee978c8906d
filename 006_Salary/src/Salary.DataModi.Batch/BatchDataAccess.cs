/*
 * Saves and reads batch modification definitions. The BatchModi row holds the id, name and
 * condition text, and it stores the items as an xml string. ItemsXml builds that string and Search
 * parses it back. EtypeSelection.SaveToDB writes the etype selection after the main row, and
 * Delete removes it together with that row. Search is the single reader; GetAllBatch and
 * SearchByID supply its where clause.
 */
using System;
using System.Data;
using System.Xml;
using Salary.Common.Context;
using Salary.Common.Etype;
using Salary.Common.Field;

namespace Salary.DataModi.Batch
{
	/// <summary>
	/// 批量修改定义的存取：BatchModi（项目以 xml 保存），人员类型在 BatchModiEtype/BatchModiEtypeDetail
	/// </summary>
	public class BatchDataAccess
	{
		private BatchDataAccess() { }

		public static BatchList GetAllBatch(Context context)
		{
			BatchList bl = new BatchList();
			// 1=1 lets the order by clause ride in the where text that Search appends.
			foreach (Batch b in Search("1=1 order by batch_name", context))
				bl.Add(b);
			return bl;
		}

		public static Batch SearchByID(Guid id, Context context)
		{
			Batch[] list = Search("batch_id=" + context.db.DBString(id.ToString()), context);
			if (list.Length == 0)
				return null;
			// Only SearchByID builds an EtypeSelection for the batch it finds; GetAllBatch does
			// not.
			new EtypeSelection(list[0], context);
			return list[0];
		}

		public static bool BatchNameEqual(string name, Context context)
		{
			// The count covers every batch with that exact name, including the one being edited.
			return Convert.ToInt32(context.ExecuteScalar("select count(*) from BatchModi where batch_name=" + context.db.DBString(name))) > 0;
		}

		public static void Insert(Batch batch, Context context)
		{
			// A fresh Guid is assigned first, so the BatchModi row and the etype rows written
			// through KeyValue share the same key.
			batch.ID = Guid.NewGuid();
			context.ExecuteNonQuery("insert into BatchModi (batch_id,batch_name,batch_condition,items) values ("
				+ context.db.DBString(batch.ID.ToString()) + "," + context.db.DBString(batch.Name) + ","
				+ context.db.DBString(batch.Where.Exp) + "," + context.db.DBString(ItemsXml(batch)) + ")");
			// Reading ES here creates the default selection if none was set.
			batch.ES.SaveToDB(batch, context);
		}

		public static void Update(Batch batch, Context context)
		{
			// Rows are matched on the batch's existing ID, so that ID must come from Insert or
			// Search.
			context.ExecuteNonQuery("update BatchModi set batch_name=" + context.db.DBString(batch.Name)
				+ ",batch_condition=" + context.db.DBString(batch.Where.Exp) + ",items=" + context.db.DBString(ItemsXml(batch))
				+ " where batch_id=" + context.db.DBString(batch.ID.ToString()));
			batch.ES.SaveToDB(batch, context);
		}

		/// <summary>删除定义；定义不存在时返回 false</summary>
		public static bool Delete(Batch batch, Context context)
		{
			if (batch == null)
				return false;
			string id = context.db.DBString(batch.ID.ToString());
			int n = context.ExecuteNonQuery("delete from BatchModi where batch_id=" + id);
			// The etype rows are deleted even when no BatchModi row matched; the result reflects
			// only the BatchModi delete.
			context.ExecuteNonQuery("delete from BatchModiEtype where batch_id=" + id);
			context.ExecuteNonQuery("delete from BatchModiEtypeDetail where batch_id=" + id);
			return n > 0;
		}

		private static string ItemsXml(Batch batch)
		{
			XmlDocument doc = new XmlDocument();
			// Two items give <Items><Item field=... title=... expression=.../><Item .../></Items>,
			// in ModiItems order; Search reads back the same three attributes.
			XmlElement root = doc.CreateElement("Items");
			doc.AppendChild(root);
			for (int i = 0; i < batch.ModiItems.Count; i++)
			{
				XmlElement e = doc.CreateElement("Item");
				// Only the field name and its description are kept for each item's field.
				e.SetAttribute("field", batch.ModiItems[i].ItemField.FieldName);
				e.SetAttribute("title", batch.ModiItems[i].ItemField.FieldDesc);
				e.SetAttribute("expression", batch.ModiItems[i].ItemExpression.Exp);
				root.AppendChild(e);
			}
			return doc.OuterXml;
		}

		private static Batch[] Search(string where, Context context)
		{
			IDbCommand cmd = context.GetCommand();
			cmd.CommandText = "select batch_id,batch_name,batch_condition,items from BatchModi where " + where;
			DataSet ds = new DataSet();
			context.db.Fill(cmd, ds);
			System.Collections.ArrayList al = new System.Collections.ArrayList();
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				Batch b = new Batch();
				// batch_id must hold Guid text, as Insert writes it.
				b.ID = new Guid((string)r["batch_id"]);
				b.Name = (string)r["batch_name"];
				// A null condition becomes an empty expression.
				b.Where = new Salary.Common.Expression.Expression(r["batch_condition"] is DBNull ? "" : (string)r["batch_condition"]);
				// A null or empty items value leaves ModiItems empty.
				if (!(r["items"] is DBNull) && (string)r["items"] != "")
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml((string)r["items"]);
					foreach (XmlElement e in doc.DocumentElement.SelectNodes("Item"))
					{
						BatchItem item = new BatchItem(b);
						item.ItemField = new DataField(e.GetAttribute("field"), e.GetAttribute("title"));
						item.ItemExpression = new Salary.Common.Expression.Expression(e.GetAttribute("expression"));
						b.ModiItems.Add(item);
					}
				}
				al.Add(b);
			}
			return (Batch[])al.ToArray(typeof(Batch));
		}
	}
}
