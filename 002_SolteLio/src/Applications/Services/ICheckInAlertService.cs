using SolteLio.UI;

namespace SolteLio.Applications.Services;

/// <summary>
/// Resolved once at start-up so that check-in escalations raise and cancel alerts; it has no
/// members of its own.
/// </summary>
public interface ICheckInAlertService : IService
{
}
