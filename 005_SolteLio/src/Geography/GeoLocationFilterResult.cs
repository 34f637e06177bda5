/*
 * Each specific result carries its Accept or Deny bit, so DenyTooOld = 4 | 16 = 20 still tests
 * positive for Deny.
 */
using System;

namespace SolteLio.Geography
{
	[Flags]
	public enum GeoLocationFilterResult
	{
		None = 0,
		Accept = 1 << 0,
		AcceptTooMuchTimePassed = Accept | 1 << 1,
		Deny = 1 << 2,
		DenyTooInaccurate = Deny | 1 << 3,
		DenyTooOld = Deny | 1 << 4,
		DenyNotEnoughTimeOrMovement = Deny | 1 << 5
	}
}
