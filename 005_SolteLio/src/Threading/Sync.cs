/*
 * Reads and writes a field passed by ref while holding a lock on the object that
 * syncRoot.CheckLock() returns, so callers sharing one root see whole values; SetIfChanged
 * compares and assigns inside one lock.
 */
using System;
using System.Collections.Generic;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
	public static class Sync
	{
		public static T Get<T>([NotNull] this object syncRoot, ref T source)
		{
			T value;
			lock (syncRoot.CheckLock())
			{
				value = source;
			}

			return value;
		}

		public static void Set<T>([NotNull] this object syncRoot, ref T source, T value)
		{
			lock (syncRoot.CheckLock())
			{
				source = value;
			}
		}

		public static bool SetIfChanged<T>([NotNull] object syncRoot, ref T source, T value)
		{
			return SetIfChanged(syncRoot, ref source, value, EqualityComparer<T>.Default);
		}

		public static bool SetIfChanged<T>([NotNull] object syncRoot, ref T source, T value, IEqualityComparer<T> comparer)
		{
			lock (syncRoot.CheckLock())
			{
				// Returns true only when the comparer sees a difference; an equal value leaves
				// source untouched.
				if (!comparer.Equals(source, value))
				{
					source = value;
					return true;
				}
			}

			return false;
		}
	}
}
