/*
 * Defines the abstract contract for settings stores: a string value per non-empty name, typed
 * overloads for common value types, and a shared read-only Null instance. StringSettingsProvider
 * implements every typed overload by converting through the string members, so a store built on it
 * only has to supply string storage.
 */
using System;
using System.Globalization;
using SolteLio.Collections.Concurrent;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public abstract class SettingsProvider : ObservablePropertyObject, ISettingsProvider
	{
		/// <summary>
		/// Typed as the interface rather than the class; every lookup misses and every write
		/// throws.
		/// </summary>
		public static readonly ISettingsProvider Null = new NullSettingsProvider();

		/// <summary>
		/// Deriving from StringSettingsProvider provides the typed overloads. Typed reads miss
		/// because the string lookup misses, and typed writes reach the string SetValue and throw.
		/// </summary>
		private class NullSettingsProvider : StringSettingsProvider
		{
			/// <summary>
			/// The culture only shapes text that a typed SetValue formats and then hands to the
			/// throwing string SetValue, so it has no visible effect.
			/// </summary>
			public NullSettingsProvider() : base(CultureInfo.CurrentCulture)
			{
				
			}

			public override bool IsReadOnly => true;
			
			public override void ClearValue([NotEmpty] string name)
			{
				// Unlike SecretsProvider.Null, writes here throw InvalidOperationException rather
				// than NotSupportedException.
				throw new InvalidOperationException();
			}

			public override void SetValue([NotEmpty] string name, string value)
			{
				throw new InvalidOperationException();
			}

			public override bool TryGetValue([NotEmpty] string name, out string value)
			{
				value = null;
				return false;
			}
		}
		
		public abstract bool IsReadOnly { get; }
		
		public abstract void ClearValue([NotEmpty] string name);

		public abstract void SetValue([NotEmpty] string name, string value);
		public abstract void SetValue([NotEmpty] string name, bool value);
		public abstract void SetValue([NotEmpty] string name, int value);
		public abstract void SetValue([NotEmpty] string name, float value);
		public abstract void SetValue([NotEmpty] string name, double value);
		public abstract void SetValue([NotEmpty] string name, long value);
		public abstract void SetValue([NotEmpty] string name, DateTime value);
		public abstract void SetValue([NotEmpty] string name, DateTimeOffset value);
		public abstract void SetValue([NotEmpty] string name, TimeSpan value);
		public abstract void SetValue([NotEmpty] string name, Uri value);
		public abstract void SetValue([NotEmpty] string name, Guid value);

		public abstract bool TryGetValue([NotEmpty] string name, out string value);
		public abstract bool TryGetValue([NotEmpty] string name, out bool value);
		public abstract bool TryGetValue([NotEmpty] string name, out int value);
		public abstract bool TryGetValue([NotEmpty] string name, out float value);
		public abstract bool TryGetValue([NotEmpty] string name, out double value);
		public abstract bool TryGetValue([NotEmpty] string name, out long value);
		public abstract bool TryGetValue([NotEmpty] string name, out DateTime value);
		public abstract bool TryGetValue([NotEmpty] string name, out DateTimeOffset value);
		public abstract bool TryGetValue([NotEmpty] string name, out TimeSpan value);
		public abstract bool TryGetValue([NotEmpty] string name, out Uri value);
		public abstract bool TryGetValue([NotEmpty] string name, out Guid value);
	}
}
