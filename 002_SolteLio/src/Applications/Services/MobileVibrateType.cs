namespace SolteLio.Applications.Services
{
	/// <summary>
	/// How many times the device vibrates for each kind of alert feedback (the count handed to
	/// <see cref="ISoundService.PlayVibrate(int)"/>).
	/// </summary>
	public static class MobileVibrateType
	{
		public const int AwaitAcknowledge = 1;
		public const int Success = 2;
		public const int Failure = 3;
	}
}
