/*
 * Binds a property of an observable source to a callback. The source is turned into an observable
 * of that property's values, and a closure drops repeated values before the action runs through
 * OnSynchronizationContext. One overload converts each value to TTarget with an IValueConverter;
 * the other passes the value unchanged. Disposing the returned subscription stops further calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Linq;
using SolteLio.Extensions;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Data
{
	public static class IObservablePropertyChangedExtensions
	{
		public static IDisposable Bind<TSource, TProperty, TTarget>(
			[NotNull]
			this TSource source,
			[NotNull]
			Func<TSource, string> sourcePropertyNameFunction,
			[NotNull]
			Func<TSource, TProperty> sourcePropertyFunction,
			[NotNull]
			Action<TTarget> action,
			[NotNull]
			IValueConverter converter
		)
		where TSource : class, IObservablePropertyChanged
		{
			// The filter's state, firstValue and previousValue, lives in this closure, so each
			// Bind call keeps its own history.
			Action<TProperty> actionProperty = null;
			var firstValue = true;
			{
				TProperty previousValue = default(TProperty);

				actionProperty = value =>
				{
					var changed = false;

					// The first value always passes, even if it equals default. After that only
					// changes pass, so values 5, 5, 7 call the action for 5 and then 7.
					if (firstValue || !EqualityComparer<TProperty>.Default.Equals(previousValue, value))
					{
						firstValue = false;
						changed = true;
					}

					previousValue = value;
					if (changed)
					{
						// The converter gets a null parameter and the current culture, and its
						// result is cast to TTarget.
						action((TTarget)converter.Convert(
							value,
							typeof(TTarget),
							null,
							CultureInfo.CurrentCulture
						));
					}
				};
			}

			return
				source
					.ToObservable(
						sourcePropertyNameFunction,
						sourcePropertyFunction,
						true
					)
					.Subscribe(
						actionProperty
						.OnSynchronizationContext()
					);
		}

		public static IDisposable Bind<TSource, TProperty>(
			[NotNull]
			this TSource source,
			[NotNull]
			Func<TSource, string> sourcePropertyNameFunction,
			[NotNull]
			Func<TSource, TProperty> sourcePropertyFunction,
			[NotNull]
			Action<TProperty> action
		)
		where TSource : class, IObservablePropertyChanged
		{
			Action<TProperty> actionProperty = null;
			var firstValue = true;
			{
				TProperty previousValue = default(TProperty);

				actionProperty = value =>
				{
					var changed = false;

					if (firstValue || !EqualityComparer<TProperty>.Default.Equals(previousValue, value))
					{
						firstValue = false;
						changed = true;
					}

					previousValue = value;
					if (changed)
					{
						action(value);
					}
				};
			}

			return
				source
					.ToObservable(
						sourcePropertyNameFunction,
						sourcePropertyFunction,
						true
					)
					.Subscribe(
						actionProperty
						.OnSynchronizationContext()
					);
		}
	}
}
