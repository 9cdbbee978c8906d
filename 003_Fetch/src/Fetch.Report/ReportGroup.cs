/*
 * Collapses a master DataTable into one summary row per run of equal group-column values and
 * records where each run starts and ends among the sorted rows. GetGroupTable sorts by the group
 * columns. It seeds a summary row from a run's first row with creatgrouprow and folds later rows
 * in with addtogrouprow. BelongGroup detects when the run changes. ReportGroupList builds one
 * ReportGroup per group row of a sheet's master area.
 */
using System;
using System.Data;
using System.Collections;

namespace Fetch.Report
{
	public class ReportGroup
	{
		private DataTable dtGroupData;
		private string sortstr;
		private string name;
		/// <summary>
		/// One-based positions in the sorted view of each group's first and last row, parallel to
		/// the rows of GroupData; set by GetGroupTable only when the master table has rows.
		/// </summary>
		private int[] bgnposition;
		private int[] endposition;

		private string[] groupclms;
		private string[] dataclms;
		/// <summary>
		/// Aggregation code for the dataclms entry at the same index, parsed as an integer while
		/// folding.
		/// </summary>
		private string[] groupmode;

		public DataTable GroupData
		{
			get
			{
				return dtGroupData;
			}
		}
		public string SortStr
		{
			get
			{
				return sortstr;
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
		}
		public int[] BgnPosition
		{
			get
			{
				return bgnposition;
			}
		}
		public int[] EndPosition
		{
			get
			{
				return endposition;
			}
		}
		public int Count
		{
			get
			{
				if(dtGroupData != null)
					return dtGroupData.Columns.Count;
				else
					return 0;
			}
		}
		public string[] GroupColumns
		{
			get
			{
				return groupclms;
			}
		}
		public string[] DataColumns
		{
			get
			{
				return dataclms;
			}
		}
		public string[] GroupMode
		{
			get
			{
				return groupmode;
			}
		}

		/// <summary>
		/// With a null group every field stays null, so GetGroupTable would then fail; sortstr
		/// serves as both the sort expression and the group column list.
		/// </summary>
		public ReportGroup(ReportFrame.GroupRow group)
		{
			if(group != null)
			{
				name = group.group_id;
				sortstr = group.group_col_id;
				groupclms = sortstr.Split(',');
				groupmode = group.group_mode.Split(',');
				dataclms = group.data_col_id.Split(',');
				
				dtGroupData = new DataTable();
			}
		}

		public void GetGroupTable(DataTable MasterTable)
		{
			int position = 1;
			int bgn = 1;
			ArrayList al = new ArrayList();
			ArrayList bgnal = new ArrayList();
			// Columns are added by name only, so every summary column holds strings, and numeric
			// modes parse the stored text back.
			if (dtGroupData.Columns.Count == 0)
			{
				foreach (DataColumn dc in MasterTable.Columns)
				{
					dtGroupData.Columns.Add(dc.ColumnName);
				}
			}

			dtGroupData.Clear();

			DataRow dr = null;
			DataView dv = new DataView (MasterTable);
			// Sorting by the group columns makes equal keys adjacent, so one pass can close a
			// group as soon as a key changes.
			dv.Sort = sortstr;

			if (dv.Count > 0)
			{
				dr = dtGroupData.NewRow();
				
				creatgrouprow(ref dr, dv[0].Row);

				// position is the one-based index of the row before i, so it marks the end of the
				// group that row i closes. Example: sorted keys A, A, B give BgnPosition [1, 3]
				// and EndPosition [2, 3].
				for(int i = 1; i < dv.Count; i ++)
				{
             
					DataRow drtmp = dv[i].Row;
					if (BelongGroup(drtmp,dr))
					{
						addtogrouprow(ref dr, drtmp);
					}
					else
					{
						dtGroupData.Rows.Add(dr);
						dr = dtGroupData.NewRow();
						creatgrouprow(ref dr, drtmp);
						bgnal.Add(bgn);
						al.Add(position);
						bgn = int.Parse(al[al.Count -1].ToString()) + 1;
					}
					position ++;
				}
				
				// The last group is still open after the loop, so it is closed here with position
				// equal to dv.Count.
				dtGroupData.Rows.Add(dr);
				bgnal.Add(bgn);
				al.Add(position);
				bgn = int.Parse(al[al.Count -1].ToString()) + 1;

				bgnposition = new int[bgnal.Count];
				endposition = new int[al.Count];
				for(int i = 0; i < al.Count; i ++)
				{
					bgnposition[i] = int.Parse(bgnal[i].ToString());
					endposition[i] = int.Parse(al[i].ToString());
				}
			}
		}

		#region 私有方法
		/// <summary>
		/// Compares values as strings against the summary row, whose group columns came from the
		/// group's first row; empty names are skipped.
		/// </summary>
		private bool BelongGroup(DataRow dr,DataRow drGroup)
		{
			for(int i =0 ; i < this.GroupColumns.Length; i ++)
			{
				if(GroupColumns[i] != "" && dr[this.GroupColumns[i]].ToString() != drGroup[this.GroupColumns[i]].ToString())
					return false;
			}
			return true;
		}

		/// <summary>
		/// Start values by mode: 0 blank, 1 the decimal value, 2 a count of 1, 4 and 5 the raw
		/// value as running maximum or minimum, 6 the text. Other mode numbers leave the column
		/// untouched.
		/// </summary>
		private void creatgrouprow(ref DataRow grouprow,DataRow singlerow)
		{
			for(int i=0; i < GroupColumns.LongLength; i++)
			{
				if (GroupColumns[i] != "")
					grouprow[GroupColumns[i]] = singlerow[GroupColumns[i]];
			}

			for(int i = 0; i < this.DataColumns.Length; i ++)
			{
				object o = singlerow[this.DataColumns[i]];
				object oGroup = grouprow[this.DataColumns[i]];
				switch (int.Parse(GroupMode[i]))
				{
					case 0:
						grouprow[DataColumns[i]] = "";
						break;
					case 1:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = decimal.Parse(o.ToString());
						break;
					case 2:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = 1;
						break;
					case 4:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = o;
						break;
					case 5:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = o;
						break;
					case 6:
						grouprow[DataColumns[i]] = o.ToString();
						break;
				}
			}
		}

		/// <summary>
		/// Mode 1 adds and 2 counts one more row. 4 keeps the larger value and 5 the smaller, with
		/// DBNull taken as 0. Mode 6 keeps the first row's text.
		/// </summary>
		private void addtogrouprow(ref DataRow grouprow,DataRow singlerow)
		{
			for(int i = 0; i < this.DataColumns.Length; i ++)
			{
				object o = singlerow[this.DataColumns[i]];
				object oGroup = grouprow[this.DataColumns[i]];
				switch (int.Parse(GroupMode[i]))
				{
					case 0:
						grouprow[DataColumns[i]] = "";
						break;
					case 1:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = decimal.Parse(oGroup.ToString()) + decimal.Parse(o.ToString());
						break;
					case 2:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = int.Parse(oGroup.ToString()) + 1;
						break;
					case 4:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = decimal.Parse(oGroup.ToString()) > decimal.Parse(o.ToString()) ? oGroup : o;
						break;
					case 5:
						if (oGroup is DBNull) oGroup = 0;
						if (o is DBNull) o = 0;
						grouprow[DataColumns[i]] = decimal.Parse(oGroup.ToString()) < decimal.Parse(o.ToString()) ? oGroup : o;
						break;
					case 6:
						grouprow[DataColumns[i]] = oGroup.ToString();
						break;
				}
			}
		}
		#endregion
	}

	#region ReportGroupList类
	public class ReportGroupList : CollectionBase
	{
		public ReportGroupList()
		{
		}
		/// <summary>
		/// Only the group rows of the area whose area_id equals master_area are used; if several
		/// areas match, the last one wins.
		/// </summary>
		public ReportGroupList(ReportFrame.SheetRow sheetrow)
		{
			ReportFrame.GroupRow[] grouprows=null;
			foreach (ReportFrame.AreaRow ar in sheetrow.GetAreaRows())
			{
				if (ar.area_id == sheetrow.master_area)
				{
					grouprows = ar.GetGroupRows();
				}
			}
			for (int i = 0; i <= grouprows.Length - 1; i ++)
			{
				this.Add(new ReportGroup(grouprows[i]));
			}
		}
		public ReportGroup this[int index]
		{
			get
			{
				return (ReportGroup)List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		/// <summary>
		/// Returns the index of the first group with the same Name, or 0 when none matches.
		/// </summary>
		public int Find(ReportGroup rg)
		{
			for (int i = 0; i < List.Count; i++)
			{
				if (rg.Name == ((ReportGroup)List[i]).Name)
				{
					return i;
				}
			}
			return 0;
		}
		/// <summary>
		/// Adds only when Find gives 0, otherwise returns 0 without adding.
		/// </summary>
		public int Add(ReportGroup rg)
		{
			if (this.Find(rg) == 0)
				return List.Add(rg);
			else
				return 0;
		}

		public void Remove(ReportGroup rg)
		{
			if (List.Contains(rg))
				List.Remove(rg);
		}

		public void Insert(int index, ReportGroup rg)
		{
			if (this.Find(rg) == 0)
				List.Insert(index, rg);
		}
	}
	#endregion
}
