/*
 * Stores settings under non-empty names, with one SetValue and one TryGetValue overload per
 * supported type: string, bool, int, float, double, long, date and time types, Uri and Guid.
 * Callers can therefore keep typed values without converting them to text themselves. Changes are
 * observable through property-change notifications, and the provider is disposable.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public interface ISettingsProvider : IObservablePropertyChanged, IDisposable
	{
		#region Methods
		void ClearValue([NotEmpty] string name);
		void SetValue([NotEmpty] string name, string value);
		void SetValue([NotEmpty] string name, bool value);
		void SetValue([NotEmpty] string name, int value);
		void SetValue([NotEmpty] string name, float value);
		void SetValue([NotEmpty] string name, double value);
		void SetValue([NotEmpty] string name, long value);
		void SetValue([NotEmpty] string name, DateTime value);
		void SetValue([NotEmpty] string name, DateTimeOffset value);
		void SetValue([NotEmpty] string name, TimeSpan value);
		void SetValue([NotEmpty] string name, Uri value);
		void SetValue([NotEmpty] string name, Guid value);
		/// <summary>
		/// The declared type of the out variable picks the TryGetValue overload, so the reading
		/// type has to be named explicitly, for example out int versus out long.
		/// </summary>
		bool TryGetValue([NotEmpty] string name, out string value);
		bool TryGetValue([NotEmpty] string name, out bool value);
		bool TryGetValue([NotEmpty] string name, out int value);
		bool TryGetValue([NotEmpty] string name, out float value);
		bool TryGetValue([NotEmpty] string name, out double value);
		bool TryGetValue([NotEmpty] string name, out long value);
		bool TryGetValue([NotEmpty] string name, out DateTime value);
		bool TryGetValue([NotEmpty] string name, out DateTimeOffset value);
		bool TryGetValue([NotEmpty] string name, out TimeSpan value);
		bool TryGetValue([NotEmpty] string name, out Uri value);
		bool TryGetValue([NotEmpty] string name, out Guid value);
		#endregion
	}
}
