/*
 * Stores secrets as strings under non-empty names and reads them back through the TryGetValue
 * pattern. It raises observable property changes, is disposable and reports IsReadOnly.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public interface ISecretsProvider : IObservablePropertyChanged, IDisposable
	{
		#region Properties
		bool IsReadOnly { get; }
		#endregion

		#region Methods
		void ClearValue([NotEmpty] string name);
		void SetValue([NotEmpty] string name, string value);
		bool TryGetValue([NotEmpty] string name, out string value);
		#endregion
	}
}
