/*
 * Runs one rule tree for a working month inside one transaction. Run creates the log node, starts
 * the transaction through RuleUpdate and calls Execute. Execute recurses through agent and line
 * rules via ExecuteList and hands leaf types to their version's own Execute; for code rules it
 * hands off to a CodeEntry loaded by reflection. The summed record count and the outcome go to the
 * execution log, which is saved, and the context closed, on both success and failure. Description
 * walks the same tree without running anything.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Fetch.Common;
using Salary.Common.Context;
using Salary.Common.ExecuteInfo;
using Salary.Common.Time;
using Salary.DataAccess;
using Salary.Rule.Code;
using Salary.Rule.Common;

namespace Salary.Rule
{
	/// <summary>
	/// 在后台线程中执行一个计算方法：按其类型（代理、代码、公式、队列……）对运行信息选定的人员修改工资数据，
	/// 进度写入后台任务容器，结果写入执行日志。
	/// </summary>
	public class RuleExecutor : IBackgroundTask
	{
		private readonly RuleData _Rule;
		private readonly DateTime _WorkingDate;
		private readonly RuntimeInfo _RuntimeInfo;
		private readonly Context _Context;
		private readonly ExceuteInformation _Info;
		private readonly RuleUpdate _Update;
		private RuleExecuteInfo _ExecuteInfo;
		/// <summary>
		/// Key for every BackgroundTaskContainer.SetMessage call; it stays Guid.Empty until
		/// assigned.
		/// </summary>
		private Guid _BackgroundTaskID = Guid.Empty;

		public RuleExecutor(RuleData rule, DateTime workingDate, RuntimeInfo runtimeInfo, Context context, ExceuteInformation info)
		{
			_Rule = rule;
			_WorkingDate = workingDate;
			_RuntimeInfo = runtimeInfo;
			_Context = context;
			_Info = info;
			// One update session serves the whole run; code rules reach the same session through
			// the Update property.
			_Update = new RuleUpdate(context);
		}

		public Guid BackgroundTaskID
		{
			get { return _BackgroundTaskID; }
			set { _BackgroundTaskID = value; }
		}

		/// <summary>本次执行在执行日志中的节点</summary>
		public RuleExecuteInfo ExecuteInfo
		{
			get
			{
				if (_ExecuteInfo == null)
				{
					// An empty log document first gets an ExecuteInfo root element, so the node
					// has a parent to attach to.
					if (_Info.DocumentElement == null)
						_Info.AppendChild(_Info.CreateElement("ExecuteInfo"));
					_ExecuteInfo = new RuleExecuteInfo(_Info.DocumentElement);
				}
				return _ExecuteInfo;
			}
		}

		public RuleUpdate Update
		{
			get { return _Update; }
		}

		public Context Context
		{
			get { return _Context; }
		}

		public void Run()
		{
			if (_Rule == null)
				throw new Salary.SystemFramework.ApplicationException("计算方法不存在。");
			// The start time is taken before the try block, so SpentTime in finally also covers
			// failed runs.
			DateTime start = DateTime.Now;
			ExecuteInfo["RuleName"] = _Rule.RuleName;
			ExecuteInfo["WorkingDate"] = DateFormat.Format(_WorkingDate, "yyyy-MM");
			try
			{
				_Update.BeginUpdate();
				long count = Execute(_Rule, 0);
				// The commit happens only after the whole tree has succeeded, so an exception in
				// any nested rule rolls back every change made in the run.
				_Update.EndUpdate();
				ExecuteInfo["Count"] = count.ToString();
				ExecuteInfo.Message = "执行计算方法" + _Rule.RuleName + "成功，处理" + count + "条记录";
			}
			catch (Exception e)
			{
				// Rolls back, records the message, then rethrows so the caller still sees the
				// failure.
				_Update.Cancel();
				ExecuteInfo.Message = "执行计算方法" + _Rule.RuleName + "失败：" + Salary.SystemFramework.ApplicationLog.FormatException(e);
				throw;
			}
			finally
			{
				ExecuteInfo.SpentTime = (long)(DateTime.Now - start).TotalMilliseconds;
				_Info.Save();
				_Context.Close();
			}
			// Reached only on success, because the catch block rethrows.
			BackgroundTaskContainer.SetMessage(_BackgroundTaskID, ExecuteInfo.Message);
		}

		private long Execute(RuleData rule, int deep)
		{
			// More than 20 nested levels is taken as a likely cycle. For example, an agent rule
			// that lists itself fails at depth 21 instead of recursing forever.
			if (deep > 20)
				throw new Salary.SystemFramework.ApplicationException("计算方法" + rule.RuleName + "嵌套过深，可能循环引用。");
			// A rule that is not scheduled for the working month counts 0 records and is not
			// treated as an error.
			if (!rule.RunIn(_WorkingDate))
			{
				BackgroundTaskContainer.SetMessage(_BackgroundTaskID, "计算方法" + rule.RuleName + "本月不执行");
				return 0;
			}
			BackgroundTaskContainer.SetMessage(_BackgroundTaskID, "开始执行" + rule.RuleTypeDesc + "计算方法：" + rule.RuleName);
			switch (rule.RuleType)
			{
				case RuleType.AGENTY:
					return ExecuteList(RuleDataAccess.RuleDatas(rule, _Context), deep);
				case RuleType.LINE:
					// The line version valid at the working date supplies the ordered list of
					// rules to run.
					Salary.Rule.Line.LineRule line = (Salary.Rule.Line.LineRule)Version(typeof(Salary.Rule.Line.LineRule), rule);
					return ExecuteList((RuleData[])line.Items.ToArray(typeof(RuleData)), deep);
				case RuleType.CODE:
					return ExecuteCode((Code.CodeRule)Version(typeof(Code.CodeRule), rule));
				case RuleType.FORMULA:
					// Formula, parameter, complex and ext-property rules receive IDCondition as
					// their employee filter.
					return ((Salary.Rule.Formula.FormulaRule)Version(typeof(Salary.Rule.Formula.FormulaRule), rule)).Execute(IDCondition(), _Context);
				case RuleType.PARAM:
					return ((Salary.Rule.Parameter.ParamRule)Version(typeof(Salary.Rule.Parameter.ParamRule), rule)).Execute(IDCondition(), _WorkingDate, _Context);
				case RuleType.COMPLEX:
					Salary.Rule.Complex.ComplexRule complex = (Salary.Rule.Complex.ComplexRule)Version(typeof(Salary.Rule.Complex.ComplexRule), rule);
					// Each table reference is replaced with the full parameter table, loaded by
					// ID, before the rule executes.
					foreach (Salary.Rule.Complex.ComplexRuleParameterTable t in complex.Tables)
						t.Table = Salary.Rule.Parameter.ParameterDataAccess.SearchByID(t.Table.ID, _Context);
					return complex.Execute(IDCondition(), _WorkingDate, _Context);
				case RuleType.EXTPROPERTY:
					return ((Salary.Rule.ExtProperty.ExtPropertyRule)Version(typeof(Salary.Rule.ExtProperty.ExtPropertyRule), rule)).Execute(IDCondition(), _WorkingDate, _Context);
				default:
					throw new Salary.SystemFramework.ApplicationException("不能执行" + rule.RuleTypeDesc + "类型的计算方法" + rule.RuleName);
			}
		}

		private long ExecuteList(RuleData[] rules, int deep)
		{
			long count = 0;
			for (int i = 0; i < rules.Length; i++)
			{
				// Each entry is reloaded by ID; an entry whose rule no longer exists is skipped
				// and adds nothing to the count.
				RuleData r = RuleDataAccess.GetRuleDataByID(rules[i].ID, _Context);
				if (r != null)
					count += Execute(r, deep + 1);
			}
			return count;
		}

		/// <summary>
		/// 计算方法在工作日期有效的版本
		/// </summary>
		private RuleVersion Version(Type type, RuleData rule)
		{
			// There is no fallback to another version here: if no version is valid at the working
			// date, the whole run fails.
			RuleVersion v = RuleVersion.SearchAt(type, rule, _WorkingDate, _Context);
			if (v == null)
				throw new Salary.SystemFramework.ApplicationException("计算方法" + rule.RuleName + "在" + DateFormat.Format(_WorkingDate, "yyyy-MM-dd") + "没有有效的版本。");
			return v;
		}

		private long ExecuteCode(Code.CodeRule code)
		{
			Type type = FindType(code);
			// The class must derive from CodeEntry. CreateInstance still throws if the class is
			// abstract or lacks a public parameterless constructor.
			if (type == null || !typeof(CodeEntry).IsAssignableFrom(type))
				throw new Salary.SystemFramework.ApplicationException("代码计算方法" + code.Rule.RuleName + "的类" + code.ClassName + "不存在或不是代码计算方法。");
			CodeEntry entry = (CodeEntry)Activator.CreateInstance(type);
			entry.Init(code, new TimeScope(_WorkingDate, _Context), _RuntimeInfo, this);
			return entry.Execute();
		}

		private static Type FindType(Code.CodeRule code)
		{
			// Lookup order: the named DLL first, with a relative path joined to the private bin
			// path or the base directory; then every assembly already loaded. Each is tried with
			// the name as given and then under Salary.CodeRule, so "Bonus" matches "Bonus" or
			// "Salary.CodeRule.Bonus".
			string name = code.ClassName.Trim();
			if (code.DllFile.Trim() != "")
			{
				string dll = code.DllFile.Trim();
				if (!Path.IsPathRooted(dll))
					dll = Path.Combine(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory, dll);
				Type t = Assembly.LoadFrom(dll).GetType(name) ?? Assembly.LoadFrom(dll).GetType("Salary.CodeRule." + name);
				if (t != null)
					return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("Salary.CodeRule." + name);
				if (t != null)
					return t;
			}
			return null;
		}

		/// <summary>
		/// 运行信息选定人员的 emp_id 条件
		/// </summary>
		private string IDCondition()
		{
			// Uses the first column of each selected row, so rows {5} and {9} give "emp_id in
			// (5,9)".
			int[][] ids = _RuntimeInfo.QuickIDs(Salary.Common.Field.DataTable.EmployeeFix, _Context);
			if (ids.Length == 0)
				return "1=0";
			System.Text.StringBuilder sb = new System.Text.StringBuilder("emp_id in (");
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0) sb.Append(',');
				sb.Append(ids[i][0]);
			}
			return sb.Append(')').ToString();
		}

		/// <summary>
		/// 计算方法的说明：逐层列出代理、队列中的计算方法和公式
		/// </summary>
		public ArrayList Description()
		{
			ArrayList list = new ArrayList();
			if (_Rule != null)
				Describe(_Rule, 0, list);
			return list;
		}

		private void Describe(RuleData rule, int deep, ArrayList list)
		{
			// The rule's own line is added before the depth check. Lines therefore go down to
			// depth 21, but nothing deeper is expanded.
			list.Add(new DescriptionItem(rule.RuleTypeDesc + "计算方法：" + rule.RuleName + (rule.RuleDesc == "" ? "" : "（" + rule.RuleDesc + "）"), deep));
			if (deep > 20)
				return;
			RuleVersion v;
			switch (rule.RuleType)
			{
				case RuleType.AGENTY:
					// Agent children are described as RuleDatas returns them, while line items are
					// reloaded by ID and dropped if missing.
					foreach (RuleData r in RuleDataAccess.RuleDatas(rule, _Context))
						Describe(r, deep + 1, list);
					break;
				case RuleType.LINE:
					v = RuleVersion.SearchAt(typeof(Salary.Rule.Line.LineRule), rule, _WorkingDate, _Context);
					// A missing version only leaves out the detail lines, whereas Execute would
					// fail on the same rule.
					if (v != null)
						foreach (RuleData r in ((Salary.Rule.Line.LineRule)v).Items)
						{
							RuleData full = RuleDataAccess.GetRuleDataByID(r.ID, _Context);
							if (full != null)
								Describe(full, deep + 1, list);
						}
					break;
				case RuleType.CODE:
					v = RuleVersion.SearchAt(typeof(Code.CodeRule), rule, _WorkingDate, _Context);
					if (v != null)
						list.Add(new DescriptionItem("执行类 " + ((Code.CodeRule)v).ClassName + " " + ((Code.CodeRule)v).DllFile, deep + 1));
					break;
				case RuleType.FORMULA:
					v = RuleVersion.SearchAt(typeof(Salary.Rule.Formula.FormulaRule), rule, _WorkingDate, _Context);
					if (v != null)
						((Salary.Rule.Formula.FormulaRule)v).Describe(deep + 1, list);
					break;
				case RuleType.PARAM:
					v = RuleVersion.SearchAt(typeof(Salary.Rule.Parameter.ParamRule), rule, _WorkingDate, _Context);
					if (v != null)
					{
						Salary.Rule.Parameter.ParamRule pr = (Salary.Rule.Parameter.ParamRule)v;
						Salary.Rule.Parameter.Parameter p = Salary.Rule.Parameter.ParameterDataAccess.SearchByID(pr.ParamID, _Context);
						// Sum calls are labelled as summing, all others as lookups. The parameter
						// ID is shown when the table cannot be found.
						list.Add(new DescriptionItem((pr.CallType == Salary.Rule.Parameter.ParamRule.ParamCallType.Sum ? "求和" : "查询") + "参数表 " + (p == null ? pr.ParamID.ToString() : p.Name), deep + 1));
						foreach (Salary.Common.Expression.Expression e in pr.Divs)
							list.Add(new DescriptionItem(e.Name + " = " + e.Exp, deep + 2));
						for (int i = 0; i < pr.Vals.Count; i++)
							if (pr.Vals[i].Value != "")
								list.Add(new DescriptionItem(pr.Vals[i].Value + " = " + pr.Vals[i].Text, deep + 2));
					}
					break;
			}
		}
	}
}
