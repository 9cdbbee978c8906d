/*
 * Holds two static arrays of type choices, each filled once by its static constructor: List holds
 * text, integer, decimal and date in that order, and TotalSupportedTypeCollection.List adds the
 * extension field as a fifth entry.
 */
using System;

namespace Salary.Common.Field
{
	/// <summary>
	/// SupportedTypeCollection 的摘要说明。
	/// </summary>
	public class SupportedTypeCollection
	{
		public static SupportedType[] List;
		static SupportedTypeCollection()
		{
			List=new SupportedType[4];
			List[0]=SupportedType.String;
			List[1]=SupportedType.Int;
			List[2]=SupportedType.Decimal;
			List[3]=SupportedType.DateTime;
		}
	}
	public class TotalSupportedTypeCollection
	{
		public static SupportedType[] List;
		static TotalSupportedTypeCollection()
		{
			List=new SupportedType[5];
			List[0]=SupportedType.String;
			List[1]=SupportedType.Int;
			List[2]=SupportedType.Decimal;
			List[3]=SupportedType.DateTime;
			List[4]=SupportedType.ExtField;
		}
	}
}
