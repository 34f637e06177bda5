/*
 * Declares three sealed boolean data-form field descriptors (auto forced, auto default, demand
 * forced) that describe the controlled check-in feature. Each converter keeps only the first
 * submitted value and ignores any later ones.
 */
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public class XSafeZoneCheckInControlledFeatureFields
	{
		#region Is Auto Forced
		/// <summary>
		/// Named "auto_forced" on the wire; if several values arrive, FirstOrDefault keeps the
		/// first, and an empty set gives the element type's default.
		/// </summary>
		public static readonly XDataField<bool?> IsAutoForced = new XDataField<bool?>
		{
			Name = "auto_forced", Type = "boolean", Label = "Auto forced", Description = "Is automatic check-in forced",
			Converter = values => values.FirstOrDefault()
		}.AsSealed();
		#endregion

		#region Is Auto Default
		/// <summary>
		/// The description ties this flag to the moment a user signs in to the SafeZone app.
		/// </summary>
		public static readonly XDataField<bool?> IsAutoDefault = new XDataField<bool?>
		{
			Name = "auto_default", Type = "boolean", Label = "Auto default", Description = "Is automatic check-in on by default when a user signs in the SafeZone app",
			Converter = values => values.FirstOrDefault()
		}.AsSealed();
		#endregion

		#region Is Demand Forced
		public static readonly XDataField<bool?> IsDemandForced = new XDataField<bool?>
		{
			Name = "demand_forced", Type = "boolean", Label = "Demand forced", Description = "Is demand check-in forced",
			Converter = values => values.FirstOrDefault()
		}.AsSealed();
		#endregion
	}
}
