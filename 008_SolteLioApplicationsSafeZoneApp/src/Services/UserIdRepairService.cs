using System;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Resolved at startup before sign-in: a stored user id that no longer reads as an account id
    /// is cleared, so the app asks for a fresh sign-in instead of failing on it.
    /// </summary>
    public class UserIdRepairService : Service
    {
        [Preserve]
        public UserIdRepairService([NotNull] IUserIdService userIdService)
        {
            try
            {
                _ = userIdService.UserId;
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Warning("Stored user id is unreadable, clearing it.");
                userIdService.UserId = null;
            }
        }
    }
}
