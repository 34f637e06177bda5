/*
 * Names the accepted data-form field type strings as constants and gathers all ten of them in one
 * sequence.
 */
using System.Collections.Generic;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	public static class XDataFieldTypes
	{
		public const string
			Boolean = "boolean",
			Fixed = "fixed",
			Hidden = "hidden",
			IdMultiple = "jid-multi",
			IdSingle = "jid-single",
			ListMultiple = "list-multi",
			ListSingle = "list-single",
			TextMultiple = "text-multi",
			TextPrivate = "text-private",
			TextSingle = "text-single";

		/// <summary>
		/// Holds the same ten constants, for code that needs to enumerate every type.
		/// </summary>
		public static readonly IEnumerable<string> All = new[]
		{
			Boolean,
			Fixed,
			Hidden,
			IdMultiple,
			IdSingle,
			ListMultiple,
			ListSingle,
			TextMultiple,
			TextPrivate,
			TextSingle,
		};
	}
}
