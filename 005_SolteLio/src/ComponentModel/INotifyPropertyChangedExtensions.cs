/*
 * Lets code subscribe to PropertyChanged on any INotifyPropertyChanged source, optionally filtered
 * by property names, and returns an IDisposable that removes the handler when disposed. The
 * source's event holds only a WeakHandler, which refers weakly to the WeakSubscription, so the
 * source does not keep the subscription alive. The caller must keep the returned object reachable.
 * Once it is collected, its finalizer unsubscribes, and until then events reaching a dead weak
 * reference are dropped.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.ComponentModel
{
	public static class INotifyPropertyChangedExtensions
	{
		#region Nested Classes

		private class WeakSubscription : DisposableObject
		{
			#region Nested Classes

			private class WeakHandler
			{
				private readonly WeakReference<WeakSubscription> _weakSubscription;

				#region Constructors

				public WeakHandler(WeakSubscription subscription)
				{
					// Only a weak reference is kept. A strong one would let the source's event
					// keep the subscription, and with it the action, alive.
					_weakSubscription = new WeakReference<WeakSubscription>(subscription);
				}

				#endregion

				#region Methods

				public void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
				{
					// When no live subscription comes back, the null-conditional call skips the
					// event.
					_weakSubscription.AsStrong()?.OnPropertyChanged(e);
				}

				#endregion
			}

			#endregion

			private readonly Action<string> _action;
			private readonly INotifyPropertyChanged _notifyPropertyChanged;
			private readonly string[] _propertyNames;
			private readonly WeakHandler _weakHandler;

			#region Constructors

			public WeakSubscription(
				INotifyPropertyChanged notifyPropertyChanged,
				Action<string> action,
				string[] propertyNames)
			{
				_notifyPropertyChanged = notifyPropertyChanged;
				_action = action;
				_propertyNames = propertyNames;

				// The subscription holds the source strongly so it can unsubscribe later; the only
				// link back from the source is this handler.
				_weakHandler = new WeakHandler(this);
				_notifyPropertyChanged.PropertyChanged += _weakHandler.OnPropertyChanged;
			}

			#endregion

			#region Methods

			protected override void OnDisposing()
			{
				_notifyPropertyChanged.PropertyChanged -= _weakHandler.OnPropertyChanged;

				base.OnDisposing();
			}

			protected override void OnFinalizing()
			{
				_notifyPropertyChanged.PropertyChanged -= _weakHandler.OnPropertyChanged;

				base.OnFinalizing();
			}

			/// <summary>
			/// The finalizer passes false to Dispose, the path taken when the caller dropped the
			/// subscription without disposing it.
			/// </summary>
			~WeakSubscription()
				=> Dispose(false);

			private void OnPropertyChanged(PropertyChangedEventArgs e)
			{
				// A null name passes every filter, since it announces a change to all properties,
				// and an empty list means no filter. E.g. with names {"A","B"}, events for "A" and
				// null run the action, but "C" does not.
				if (
					e.PropertyName == null ||
					_propertyNames.Length == 0 ||
					_propertyNames.Contains(e.PropertyName))
				{
					_action(e.PropertyName);
				}
			}

			#endregion
		}

		#endregion

		#region Methods

		public static IDisposable Subscribe(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action<string> action,
			[NotNull]string propertyName,
			[NotNull]params string[] propertyNames)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);
			Validate.Argument.IsNotNull(nameof(propertyName), propertyName);
			Validate.Argument.IsNotNull(nameof(propertyNames), propertyNames);

			// The required propertyName is prepended, so these lists are never empty and never
			// fall into the subscribe-to-all case. Names ("A", "B", "C") become ["A","B","C"].
			return
				new WeakSubscription(notifyPropertyChanged, action, propertyNames.Prepend(propertyName).ToArray());
		}

		public static IDisposable Subscribe<T>(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action action,
			[NotNull]Expression<Func<T>> propertyExpression)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);
			Validate.Argument.IsNotNull(nameof(propertyExpression), propertyExpression);

			// The parameterless action is wrapped to ignore the name, and GetPropertyName reduces
			// the expression to one property name.
			return
				new WeakSubscription(
					notifyPropertyChanged,
					_ => action(),
					new[] {propertyExpression.GetPropertyName()});
		}

		public static IDisposable Subscribe<T>(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action<string> action,
			[NotNull]Expression<Func<T>> propertyExpression)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);
			Validate.Argument.IsNotNull(nameof(propertyExpression), propertyExpression);

			return new WeakSubscription(notifyPropertyChanged, action, new[] {propertyExpression.GetPropertyName()});
		}

		public static IDisposable Subscribe(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action action,
			[NotNull]string propertyName,
			[NotNull]params string[] propertyNames)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);
			Validate.Argument.IsNotNull(nameof(propertyName), propertyName);
			Validate.Argument.IsNotNull(nameof(propertyNames), propertyNames);

			return
				new WeakSubscription(
					notifyPropertyChanged,
					_ => action(),
					propertyNames.Prepend(propertyName).ToArray());
		}

		public static IDisposable SubscribeAll(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action action)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);

			// An empty name array makes the filter accept every event.
			return new WeakSubscription(notifyPropertyChanged, _ => action(), Array.Empty<string>());
		}

		public static IDisposable SubscribeAll(
			[NotNull]this INotifyPropertyChanged notifyPropertyChanged,
			[NotNull]Action<string> action)
		{
			Validate.Argument.IsNotNull(nameof(notifyPropertyChanged), notifyPropertyChanged);
			Validate.Argument.IsNotNull(nameof(action), action);

			return new WeakSubscription(notifyPropertyChanged, action, Array.Empty<string>());
		}

		#endregion
	}
}
