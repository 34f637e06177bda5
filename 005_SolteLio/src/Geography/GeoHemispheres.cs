/*
 * Flags, so one value can combine hemispheres, for example Northern | Western = 9.
 */
using System;

namespace SolteLio.Geography
{
	[Flags]
	public enum GeoHemispheres
	{
		Unknown = 0,
		Northern = 1 << 0,
		Southern = 1 << 1,
		Eastern = 1 << 2,
		Western = 1 << 3
	}
}
