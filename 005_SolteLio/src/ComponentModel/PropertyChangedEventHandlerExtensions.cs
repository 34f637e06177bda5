/*
 * Raises PropertyChanged through a possibly null handler, so callers need no null check; each
 * overload does nothing when there are no subscribers. Names come from an event args object, the
 * caller's member name, a property expression, a list, or null for all properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.ComponentModel
{
	public static class PropertyChangedEventHandlerExtensions
	{
		#region Methods

		public static void Raise(
			this PropertyChangedEventHandler propertyChanged,
			object sender,
			[NotNull]PropertyChangedEventArgs e)
		{
			// The argument check runs before the handler null check, so a null e throws even with
			// no subscribers.
			Validate.Argument.IsNotNull(nameof(e), e);

			propertyChanged?.Invoke(sender, e);
		}

		[Annotations.NotifyPropertyChangedInvocator]
		public static void Raise(this PropertyChangedEventHandler propertyChanged, object sender, [CallerMemberName]string? propertyName = null)
			=> propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyName));

		public static void Raise<T>(
			this PropertyChangedEventHandler propertyChanged,
			object sender,
			[NotNull]Expression<Func<T>> propertyExpression)
		{
			Validate.Argument.IsNotNull(nameof(propertyExpression), propertyExpression);

			propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(propertyExpression.GetPropertyName()));
		}

		public static void Raise(
			this PropertyChangedEventHandler? propertyChanged,
			object sender,
			[NotNull]params string[] propertyNames)
		{
			Validate.Argument.IsNotNull(nameof(propertyNames), propertyNames);

			if (propertyChanged == null)
				return;

			// Raises one event per name, in the given order; a name repeated in the list is raised
			// twice.
			foreach (var propertyName in propertyNames)
				propertyChanged(sender, new PropertyChangedEventArgs(propertyName));
		}

		public static void Raise(
			this PropertyChangedEventHandler? propertyChanged,
			object sender,
			[NotNull]IEnumerable<string> propertyNames)
		{
			Validate.Argument.IsNotNull(nameof(propertyNames), propertyNames);

			if (propertyChanged == null)
				return;

			foreach (var propertyName in propertyNames)
				propertyChanged(sender, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// A null property name is the standard signal that every property changed, and
		/// WeakSubscription passes such events through any name filter.
		/// </summary>
		public static void RaiseAll(this PropertyChangedEventHandler? propertyChanged, object sender)
			=> propertyChanged?.Invoke(sender, new PropertyChangedEventArgs(null));

		#endregion
	}
}
