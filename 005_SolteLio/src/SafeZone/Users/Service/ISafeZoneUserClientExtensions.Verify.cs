/*
 * Each extension wraps its arguments in a protocol message from a static Build factory and hands
 * it, with the caller's AsyncOptions, to the same-named ISafeZoneUserClient method. The client's
 * task is returned as is. The two token methods share GetTokenAsync and differ only in the message
 * they build.
 */
#region

using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

#endregion

namespace SolteLio.SafeZone.Users.Service
{
	public static partial class ISafeZoneUserClientExtensions
	{
		/// <summary>
		/// The NotEmpty contract rejects a null or empty token before any message is built.
		/// </summary>
		[Trace]
		public static Task<XSafeZoneUserToken> RefreshTokenAsync(
			[NotNull] this ISafeZoneUserClient client,
			[NotEmpty] string currentToken,
			AsyncOptions asyncOptions
		)
		{
			// Not awaited: the client's task is passed straight through, so its result and faults
			// reach the caller unchanged.
			return client.GetTokenAsync(XSafeZoneUserToken.Build.Refresh(currentToken), asyncOptions);
		}

		[Trace]
		public static Task<XSafeZoneUserToken> GetExpiredTokenAsync(
			[NotNull] this ISafeZoneUserClient client,
			[NotNull] XServerId applicationId,
			AsyncOptions asyncOptions
		)
		{
			return client.GetTokenAsync(XSafeZoneUserToken.Build.GetExpired(applicationId), asyncOptions);
		}


		/// <summary>
		/// Takes the same zone and user pair as VerifyAsync but sends an unprotect message instead.
		/// </summary>
		[Trace]
		public static Task UnprotectAsync(
			[NotNull] this ISafeZoneUserClient client,
			[NotNull] XServerId safeZoneId,
			[NotNull] XAccountId userId,
			AsyncOptions asyncOptions
		)
		{
			return client.UnprotectAsync(XSafeZoneUserUnprotect.Build.Unprotect(safeZoneId, userId), asyncOptions);
		}

		[Trace]
		public static Task VerifyEmailAsync(
			[NotNull] this ISafeZoneUserClient client,
			[NotEmpty] string emailToken,
			AsyncOptions asyncOptions
		)
		{
			// Only the email token goes into the message; no zone or user id is sent.
			return client.VerifyEmailAsync(XSafeZoneUserVerifyEmail.Build.Verify(emailToken), asyncOptions);
		}

		[Trace]
		public static Task VerifyAsync(
			[NotNull] this ISafeZoneUserClient client,
			[NotNull] XServerId safeZoneId,
			[NotNull] XAccountId userId,
			AsyncOptions asyncOptions
		)
		{
			// Mirrors UnprotectAsync with a verify message in place of the unprotect one.
			return client.VerifyAsync(XSafeZoneUserVerify.Build.Verify(safeZoneId, userId), asyncOptions);
		}
	}
}
