/*
 * Carries one bag entry (config element name, key value, display text and sort index) between the
 * bag's XML and the client.
 */
using System.Data.SqlClient;
using Salary.Common.Context;
using Fetch.Common;
using Salary.SystemFramework;
using Salary.DataAccess;
using Salary.Rule;
using System.Data.SqlTypes;

namespace Salary.Feedback
{
	/// <summary>
	/// DTOEntity 
	/// 程序交换中的对象，这个对象用于加载到客户端和转成XML
	/// </summary>
	public class DTOEntity
	{
		public string ConfigName;
		public string KeyValue;
		public string Display;
		public long index;
	}
}
