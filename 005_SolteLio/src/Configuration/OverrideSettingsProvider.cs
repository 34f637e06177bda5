/*
 * Layers settings set at runtime in an in-memory string dictionary over a wrapped settings
 * provider, which is only read. The StringSettingsProvider base supplies the typed reads and
 * writes by converting to and from text and calling the string members here, so every value type
 * shares this one override layer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using SolteLio.Collections.Concurrent;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public class OverrideSettingsProvider : StringSettingsProvider
	{
		private readonly ConcurrentDictionary<string, string> _settings;
		private readonly ISettingsProvider _settingsProvider;

		public OverrideSettingsProvider([NotNull] ISettingsProvider settingsProvider, [NotNull] IFormatProvider formatProvider) : base(formatProvider)
		{
			_settings = new ConcurrentDictionary<string, string>();
			_settingsProvider = settingsProvider;
		}
		
		/// <summary>
		/// Defaults to invariant culture, so SetValue("x", 1.5) stores "1.5" whatever the machine
		/// culture is.
		/// </summary>
		public OverrideSettingsProvider([NotNull] ISettingsProvider settingsProvider) : this(settingsProvider, CultureInfo.InvariantCulture)
		{
		}
		
		public override bool IsReadOnly => false;
		
		public override void ClearValue([NotEmpty] string name)
		{
			_settings.Remove(name);
		}

		public override void SetValue([NotEmpty] string name, string value)
		{
			_settings[name] = value;
		}

		public override bool TryGetValue([NotEmpty] string name, out string value)
		{
			// Check our settings first, then the wrapped provider
			return (_settings.TryGetValue(name, out value)) || (_settingsProvider.TryGetValue(name, out (value)));
		}
	}
}
