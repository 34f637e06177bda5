/*
 * Wraps either a format call or a string-producing function in an object whose ToString does the
 * work. The text is built only when, and every time, something calls ToString.
 */
namespace SolteLio
{
	using System;

	using PostSharp.Patterns.Contracts;

	using SolteLio.Annotations;

	public static class Defer
	{
		[StringFormatMethod("format")]
		public static object Format([NotNull] string format, [NotNull] params object[] args)
		{
			return new DeferredFormat(null, format, args);
		}

		[StringFormatMethod("format")]
		public static object Format(IFormatProvider provider, [NotNull] string format, [NotNull] params object[] args)
		{
			return new DeferredFormat(provider, format, args);
		}

		public static object Function([NotNull] Func<string> function)
		{
			return new DeferredFunction(function);
		}
		
		private sealed class DeferredFormat
		{
			private readonly object[] _args;
			private readonly string _format;
			private readonly IFormatProvider _provider;

			public DeferredFormat(IFormatProvider provider, string format, object[] args)
			{
				_provider = provider;
				_format = format;
				_args = args;
			}

			/// <summary>
			/// Formatting runs on each call and reads the arguments as they are then, so later
			/// changes to the array's elements show up; a null provider means the current culture.
			/// </summary>
			public override string ToString() => string.Format(_provider, _format, _args);
		}

		private class DeferredFunction
		{
			private readonly Func<string> _function;

			public DeferredFunction(Func<string> function)
			{
				_function = function;
			}

			/// <summary>
			/// The function is invoked again on every call, and its result is not cached.
			/// </summary>
			public override string ToString() => _function.Invoke();
		}
	}
}
