/*
 * Four geofence states, and Disabled, at zero, is the default value.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public enum GeofenceState {

        Disabled,
        Outside,
        Inside,
        Near

    }

}
