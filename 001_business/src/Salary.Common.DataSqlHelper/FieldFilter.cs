/*
 * Finds which data fields a SQL text uses by matching it against one regular expression. A match
 * is either a three-letter field prefix followed by two digits, or one of the fixed field names.
 * Each match becomes a DataField. A numbered field is kept only when its number is within its
 * table's maximum index for that data type. GroupFields strips the aggregate calls from the SQL
 * first, so it returns only the fields used outside sum, avg, max, min and count.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Salary.Common.Field;

namespace Salary.Common.DataSqlHelper 
{
    /// <summary>
    /// 简单的确定一个SQL中使用的数据字段的相关信息
    /// </summary>
    public class FieldFilter
    {
        /// <summary>
        /// The static constructor builds this pattern once and every call shares it. Matching is
        /// case-sensitive and uses no word boundaries, so "dfa123" yields "dfa12".
        /// </summary>
        private static string pattern = "";

         static FieldFilter()
        {
            if (pattern == "")
            {
                StringBuilder sb = new StringBuilder(@"((dfa|dua|dfc|duc|dfd|dud|dfn|dun|efa|eua|efc|euc|efd|eud|efn|eun|sfa|sfc|sfd|sfn)\d{2})");
                FixDataFieldCollection fix = new FixDataFieldCollection();
                // Each fixed field name is added as a further alternative after the numbered form,
                // and is read as regex syntax.
                for(int i=0;i < fix.Count;i++)
                {
                    sb.Append("|");
                    sb.Append(fix[i].FieldName);
                }
                pattern = sb.ToString();
            }
        }
        /// <summary>
        /// 得到一个SQL语句使用数据列的集合。要求使用！dfasss形式的短标识符不能用 dfa01 aaa.dfa02的形式，
        /// 因为它不依赖与表是否打开，即使在没有打开表的情况下，也能得到表示指示字段。
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>使用的字段集合</returns>
        /// <remarks>
        /// 下列情况下没有起作用
        /// 1。没有后面的数字的非固定的标识符必须确保不与SQL语句中存在的名称冲突，确保是
        /// 一个TSQL中空间使用的字段，如 "eun104" like '5%'在语句中因为没有在明显的
        /// 位置使用这个字段则不考虑该字段。
        /// </remarks>
        public static DataFieldCollection RelatedFields(string sql)
        {
            DataFieldCollection fields = new DataFieldCollection();
            System.Text.RegularExpressions.Regex r=new System.Text.RegularExpressions.Regex(pattern);
            System.Text.RegularExpressions.MatchCollection mc=r.Matches(sql);
            for(int i=0;i<mc.Count;i++)
            {
                DataField df=new DataField(mc[i].Value,"");
                if(df.IsFix)
                {
                    fields.Add(df);
                }
                // Characters 3 and 4 of the name are its number. For example, "dfn07" gives 7, and
                // the field is kept only if 7 is no more than Table.MaxIndex for its data type.
                if(!df.IsFix && int.Parse(df.FieldName.Substring(3,2)) <= df.Table.MaxIndex(df.DataType))
                {
                    fields.Add(df);
                }
                
            }
            return fields;
        }

        public static DataFieldCollection RelatedFields(string sql, string add_filter)
        {
            DataFieldCollection fields = new DataFieldCollection();
            // With no extra filter the pattern is unchanged. Unlike the one-argument overload,
            // though, matches starting with "ext." are added without the fixed or index checks.
            if (add_filter == "")
            {
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern + add_filter);
                System.Text.RegularExpressions.MatchCollection mc = r.Matches(sql);
                for (int i = 0; i < mc.Count; i++)
                {
                    DataField df = new DataField(mc[i].Value, "");
                    if (!mc[i].Value.StartsWith("ext."))
                    {
                        if (df.IsFix)
                        {
                            fields.Add(df);
                        }
                        if (!df.IsFix && int.Parse(df.FieldName.Substring(3, 2)) <= df.Table.MaxIndex(df.DataType))
                        {
                            fields.Add(df);
                        }
                    }
                    else
                    {
                        fields.Add(df);
                    }
                }
            }
            else
            {
                // Each non-empty piece between '|' becomes one extra alternative of the pattern,
                // and each is matched over the whole SQL on its own pass.
                string[] filters = add_filter.Split(new char[] { '|' });
                foreach (string add_filter2 in filters)
                {
                    add_filter = add_filter2;
                    if (add_filter == "")
                    {
                        continue;
                    }
                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern + "|" + add_filter);
                    System.Text.RegularExpressions.MatchCollection mc = r.Matches(sql);
                    for (int i = 0; i < mc.Count; i++)
                    {
                        DataField df = new DataField(mc[i].Value, "");
                        if (!mc[i].Value.StartsWith("ext."))
                        {
                            if (df.IsFix)
                            {
                                fields.Add(df);
                            }
                            if (!df.IsFix && int.Parse(df.FieldName.Substring(3, 2)) <= df.Table.MaxIndex(df.DataType))
                            {
                                fields.Add(df);
                            }
                        }
                        else
                        {
                            fields.Add(df);
                        }
                    }
                }
            }
            return fields;
        }

        public static DataFieldCollection GroupFields(string sql, string add_filter)
        {
            string[] groupfunc = new string[] { "sum", "avg", "max", "min", "count" };
            bool f = false;
            for (int i = 0; i < groupfunc.Length; i++)
            {
                // Any occurrence of the word counts, even inside a longer name. FilterString then
                // removes every call written as that name followed by "(".
                if (sql.IndexOf(groupfunc[i]) >= 0)
                {
                    f = true;
                    sql = FilterString(sql, groupfunc[i] + "(");
                }
            }

            // For example, "select dfa01, sum(dfn02) from t" becomes "selectdfa01,fromt", so only
            // dfa01 is checked.
            if (f)
            {
                return RelatedFields(sql, add_filter);
            }

            // When no aggregate word appears, no fields are returned.
            return new DataFieldCollection();
        }

        private static string FilterString(string sql, string filter)
        {
            // Spaces are removed first so that "sum (x)" is found as "sum(". The returned text
            // keeps no spaces.
            sql = sql.Replace(" ", "");
            string ss = "";
            while (sql.IndexOf(filter) >= 0)
            {
                ss += sql.Substring(0, sql.IndexOf(filter));
                // k counts open parentheses, starting at 1 for the one in filter, and the text up
                // to the matching ')' is dropped. For example, "a,sum(max(b),c)d" keeps "a,",
                // skips "max(b),c)" and then appends "d", returning "a,d".
                int j,k = 1;
                sql = sql.Substring(sql.IndexOf(filter) + filter.Length);
                for (j = 0; j < sql.Length; j++)
                {
                    if (sql[j] == ')') k--;
                    if (sql[j] == '(') k++;
                    if (k == 0) 
                    { sql = sql.Substring(j+1); break;}
                }
            }
            // When no matching ')' is found, the rest after the call's opening parenthesis is kept
            // and appended here.
            ss += sql;

            return ss;
        }
    }
}
