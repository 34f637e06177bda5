/*
 * Sound and vibration playback exposed as a host service; the name and path methods carry
 * PostSharp NotNull contracts, so null arguments are rejected.
 */
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Applications.Services
{
	public interface ISoundService : IService
	{
		#region Methods

		void PlayDefaultTone();

		void PlaySoundByName([NotNull] String name);

		void PlaySoundByPath([NotNull] String path);

		/// <summary>
		/// Vibrates once.
		/// </summary>
		void PlayVibrate();
		void PlayVibrate(Int32 count);
		void PlayVibrate(Int32 count, TimeSpan additionalDelay);

		#endregion
	}
}
