/*
 * Exception whose message lists the overlapping time-series objects: the first object's type, then
 * "ID=key，display；" per object, separated by line breaks, or an empty message for an empty array.
 */
using System;
using System.Text;
namespace Salary.Common.Time
{
	/// <summary>
	/// TimeOverlapException 的摘要说明。
	/// </summary>
	public class TimeOverlapException:Exception 
	{
		private ITime[] ITimes;
		public TimeOverlapException(ITime[] itimes)
		{
			ITimes = itimes;
		}
		public override string Message
		{
			get
			{
				if(ITimes.Length==0)return "";
				StringBuilder sb = new StringBuilder("发生时序重叠：");
				sb.Append(ITimes[0].GetType().ToString());
				sb.Append("\r\n");
				for(int i=0;i<ITimes.Length;i++)
				{
					sb.Append("ID=");
					sb.Append(ITimes[i].TimeKeyValue);
					sb.Append("，");
					sb.Append(ITimes[i].Display);
					sb.Append("；");
					if(i!=ITimes.Length-1)
						sb.Append("\r\n");
				}

				return sb.ToString();
			}
		}
  
	}
}
