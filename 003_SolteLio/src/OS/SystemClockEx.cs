/*
 * Reads the Android elapsed-realtime clock in nanoseconds and converts it to a TimeSpan, one tick
 * being 100 ns: 1,500,000,000 ns gives 15,000,000 ticks, that is 1.5 seconds.
 */
using System;
using Android.OS;

namespace SolteLio.OS;

public static class SystemClockEx
{
    public static TimeSpan ElapsedRealtime => TimeSpan.FromTicks(SystemClock.ElapsedRealtimeNanos() / 100);
}
