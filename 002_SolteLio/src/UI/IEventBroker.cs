namespace SolteLio.UI
{
	using PostSharp.Patterns.Contracts;
	using System;

	/// <summary>
	/// A global event dispatch broker that provides a unified event state machine, supporting queing of events and
	/// notifying potential observers of event changes.
	/// </summary>
	public interface IEventBroker
	{
		#region Methods

		/// <summary>
		/// Registers a handler for events of the given type.
		/// </summary>
		/// <typeparam name="T">The type of event data.</typeparam>
		/// <param name="function">The function to execute.</param>
		/// <returns>A <see cref="IDisposable" />.</returns>
		IDisposable Handle<T>([NotNull] Func<T, Boolean> function);

		/// <summary>
		/// Listens for events of the given type.
		/// </summary>
		/// <typeparam name="T">The type of event data.</typeparam>
		/// <param name="action">The action to execute.</param>
		/// <returns>A <see cref="IDisposable" />.</returns>
		IDisposable Listen<T>([NotNull] Action<T> action);

		/// <summary>
		/// Raises an event using the specified data.
		/// </summary>
		/// <typeparam name="T">The type of event data.</typeparam>
		/// <param name="data">The object containing the event data.</param>
		void Raise<T>([NotNull] T data);

		#endregion
	}
}
