namespace ASPX
{
	/// <summary>
	/// The compiled views rulemanagerform_aspx and paramdata_aspx call SetAttribute on a control's Attributes;
	/// this hands the call to the control's attribute collection (IAttributeAccessor.SetAttribute does the same: Attributes[key] = value).
	/// </summary>
	internal static class AttributeCollectionExtensions
	{
		public static void SetAttribute(this System.Web.UI.AttributeCollection attributes, string key, string value)
		{
			attributes[key] = value;
		}
	}
}
