/*
 * Names the alert sound codes, ranks them by severity and maps them to relative asset paths under
 * Sounds/ with an mp3 or wav extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Core.Domain
{
	public static class SafeZoneSounds
	{
		public const string Default = @"default";

		public const string Echo = @"echo";

		public const string Failure = @"failure";

		public const string High = @"high";

		public const string Silent = @"silent";

		public const string Springy = @"springy";

		public const string Success = @"success";

		public const string Vibrate = @"vibrate";

		public const string Warble = @"warble";

		public static string GetMostSevere([NotNull]IEnumerable<string> sounds)
		{
			// Priority runs Warble, Echo, High, Springy, Failure, Success, Default, Vibrate.
			// Silent is not ranked. The sequence is enumerated once per check, so a lazy source is
			// evaluated again each time.
			if (sounds.Any(x => x == Warble))
				return Warble;
			else if (sounds.Any(x => x == Echo))
				return Echo;
			else if (sounds.Any(x => x == High))
				return High;
			else if (sounds.Any(x => x == Springy))
				return Springy;
			else if (sounds.Any(x => x == Failure))
				return Failure;
			else if (sounds.Any(x => x == Success))
				return Success;
			else if (sounds.Any(x => x == Default))
				return Default;
			else if (sounds.Any(x => x == Vibrate))
				return Vibrate;
			// Reached when no ranked sound is present, for example only "silent" or unknown codes.
			// It returns the most frequent value, and ties go to the value seen first. Empty input
			// gives null.
			return sounds.GroupBy(x => x).OrderByDescending(x => x.Count()).Select(x => x.Key).FirstOrDefault();
		}

		private static string GetPathForSound(string name, string ext)
		{
			switch (name)
			{
				case Springy: return Culture.Invariant($"Sounds/Springy.{ext}");
				case Warble: return Culture.Invariant($"Sounds/Warble.{ext}");
				case Echo: return Culture.Invariant($"Sounds/Echo.{ext}");
				case High: return Culture.Invariant($"Sounds/High.{ext}");
				// Vibrate maps to the Silence asset. Default, Silent and unknown names have no
				// path and return null.
				case Vibrate: return Culture.Invariant($"Sounds/Silence.{ext}");
				case Success: return Culture.Invariant($"Sounds/Success.{ext}");
				case Failure: return Culture.Invariant($"Sounds/Failure.{ext}");
				default: return null;
			}
		}

		public static string GetPathForSoundMp3([NotNull]string name)
		{
			var value = GetPathForSound(name, @"mp3");
			return value;
		}

		public static string GetPathForSoundWav([NotNull]string name)
		{
			var value = GetPathForSound(name, @"wav");
			return value;
		}

		/// <summary>
		/// Silent and Default count as known even though GetPathForSound gives them no path.
		/// </summary>
		public static bool IsKnownSound(string name)
		{
			switch (name)
			{
				case Springy:
				case Warble:
				case Echo:
				case High:
				case Silent:
				case Vibrate:
				case Success:
				case Failure:
				case Default:
					return true;
				default:
					return false;
			}
		}
	}
}
