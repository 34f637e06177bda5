using System;

namespace SolteLio.Library.CodingStandards
{
	/// <summary>
	/// Markers that state which coding standard a member follows.
	/// </summary>
	public static class Code
	{
		/// <summary>
		/// Marks a setter of a value that is written to XML, whose changes must be signalled.
		/// </summary>
		[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
		public sealed class XmlChangeSignalingEnforcedAttribute : Attribute
		{
		}
	}
}
