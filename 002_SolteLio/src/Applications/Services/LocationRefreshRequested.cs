/*
 * Carries no data; the type itself is the request, marked CancelAsync.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public sealed class LocationRefreshRequested
    {
    }
}
