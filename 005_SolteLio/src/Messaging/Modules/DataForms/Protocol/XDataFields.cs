/*
 * Provides a sealed hidden field named FORM_TYPE for reuse.
 */
namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	public static class XDataFields
	{
		public static readonly XDataField<string> FormType = new XDataField<string>
		{
			Name = "FORM_TYPE",
			Type = XDataFieldTypes.Hidden,
		}.AsSealed();
	}
}
