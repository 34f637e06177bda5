namespace SolteLio.Diagnostics
{
	/// <summary>
	/// Values line up with System.Diagnostics.TraceEventType, so the declaration order does not
	/// follow the numbers. AssertionFailure has no counterpart there; it takes a free bit.
	/// </summary>
	public enum TraceEventType
	{
		AssertionFailure = 32,
		Critical = 1,
		Error = 2,
		Information = 8,
		Start = 256,
		Stop = 512,
		Trace = 768,
		Verbose = 16,
		Warning = 4
	}
}
