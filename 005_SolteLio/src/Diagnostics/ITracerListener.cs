/*
 * Receives trace events tagged with a non-empty source through Trace or TraceAsync. A settable
 * Filter takes the source and the event and returns a bool. IsAsyncSupported and the settable
 * OutputOptions describe how the listener writes.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics
{
	public interface ITracerListener : IDisposable
	{
		#region Properties
		Func<string, TraceEvent, bool> Filter { get; set; }
		bool IsAsyncSupported { get; }
		TracerOutputOptions OutputOptions { get; set; }
		#endregion

		#region Methods
		void Trace([NotEmpty] string source, [NotNull] TraceEvent traceEvent);
		Task TraceAsync([NotEmpty] string source, [NotNull] TraceEvent traceEvent, AsyncOptions asyncOptions);
		#endregion
	}
}
