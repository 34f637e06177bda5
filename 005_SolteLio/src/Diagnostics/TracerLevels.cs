/*
 * Levels are cumulative masks: Warning 7 contains Error 3, which contains Critical 1.
 */
using System;

namespace SolteLio.Diagnostics
{
	[Flags]
	public enum TracerLevels
	{
		Off = 0,
		Critical = 1,
		Error = 3,
		Warning = 7,
		Information = 15,
		Verbose = 31,
		/// <summary>
		/// 799 is Verbose 31 plus 768, so it adds two higher bits; All has the same value.
		/// </summary>
		ActivityTracing = 799,
		All = 799
	}
}
