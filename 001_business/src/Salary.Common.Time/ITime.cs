using System;
using Salary.Common.Context;
namespace Salary.Common.Time
{
    /// <summary>
    /// 所有时间序列对象必须实现的接口
    /// </summary>
    public interface ITime
    {
        /// <summary>
        /// 数据项起始日期
        /// </summary>
        DateTime Bgn_Date { get; set; }
        /// <summary>
        /// 数据项终止日期
        /// </summary>
        DateTime End_Date { get; set; }
        /// <summary>
        /// 数据项更改日期
        /// </summary>
        DateTime Implement_Date { get; set; }
        /// <summary>
        /// 数据项作废日期
        /// </summary>
        DateTime Disable_Date { get; set; }

        /// <summary>
        /// 各数据实体的时间序列主键值:
        /// Emp_Fix 主键 emp_id
        /// Dept_Fix 主键 Dept_id
        /// Sec_Fix 主键 Sec_id
        /// Unit 主键 base_code or add_code
        /// </summary>
        object TimeKeyValue { get; }

        /// <summary>
        /// 用于页面作为记录说明使用
        /// </summary>
        string Display { get; }

        /// <summary>
        /// 按照时间序列对象的主键的时间秩序化显示信息
        /// </summary>
        /// <param name="context">数据操作命令</param>
        /// <returns>时间序列对象</returns>
        ITime[] GetSerial(Salary.Common.Context.Context context);

        /// <summary>
        /// 保存为历史数据
        /// </summary>
        /// <param name="context">数据服务命令</param>
        /// <returns>保存是否成功</returns>
        bool SaveAsOld(Salary.Common.Context.Context context);
        /// <summary>
        /// 保存为现行数据
        /// </summary>
        /// <param name="context">数据服务命令</param>
        /// <returns>保存是否成功</returns>
        bool SaveAsNew(Salary.Common.Context.Context context);

        /// <summary>
        /// 克隆对象作为现行数据
        /// </summary>
        /// <returns></returns>
        ITime CloneAsNew(Salary.Common.Context.Context context);

        /// <summary>
        /// 目前正执行的时序对象
        /// </summary>
        /// <returns></returns>
        bool SameWith(ITime obj);
        /// <summary>
        /// 原始版本
        /// </summary>
        /// <returns></returns>
        ITime Raw(Salary.Common.Context.Context context);

        /// <summary>
        /// 删除数据
        /// 注意只能删除有效期未过的数据
        /// </summary>
        /// <returns></returns>
        bool Delete(Salary.Common.Context.Context context);
    }
}
