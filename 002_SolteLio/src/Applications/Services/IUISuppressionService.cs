using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using System;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// A service that suppresses <see cref="AbstractInteractionProvider"/> objects and groups
	/// related UI events that potentially obstruct the user experience.
	/// </summary>
	public interface IUISuppressionService : IService, IObservablePropertyChanged
	{
		#region Properties

		/// <summary>
		/// True while at least one suppression handle returned by SuppressNonCriticalPrompts is
		/// still undisposed.
		/// </summary>
		bool NonCriticalPromptsSuppressed { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Disposing the returned handle ends this suppression, so the caller owns it and must
		/// dispose it to let prompts show again.
		/// </summary>
		IDisposable SuppressNonCriticalPrompts();

		#endregion
	}
}
