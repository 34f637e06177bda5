/*
 * Wraps an exception handler so that any exception the inner handler declines is passed to a trace
 * callback and still reported as unhandled.
 */
using System;
using PostSharp.Patterns.Contracts;


namespace SolteLio.Threading.Tasks
{
	public static class IExceptionHandlerExtensions
	{
		#region Static methods

		public static IExceptionHandler Trace([NotNull] this IExceptionHandler handler, [NotNull] Action<Exception> traceFunction)
		{
			return new TraceExceptionHandler(traceFunction, handler);												// Expected Resource Leaks: We want it to stay in scope as long as it is in use
		}

		#endregion

		#region Child classes

		private class TraceExceptionHandler : IExceptionHandler
		{
			#region Readonly declarations

			private readonly Action<Exception> _traceFunction;
			private readonly IExceptionHandler _innerHandler;

			#endregion

			#region Constructors

			public TraceExceptionHandler(Action<Exception> traceFunction, IExceptionHandler innerHandler)
			{
				_traceFunction = traceFunction;
				_innerHandler = innerHandler;
			}

			#endregion

			#region Methods

			public bool Handle([NotNull] Exception exception)
			{
				// The inner handler decides first and the callback runs only when it returns
				// false; the result stays false, so tracing never changes whether the exception
				// counts as handled.
				if (!_innerHandler.Handle(exception))
				{
					_traceFunction(exception);
					return false;
				}
				return true;
			}

			#endregion
		}

		#endregion
	}
}
