/*
 * Three credential states, and Unknown, at zero, is the default value.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public enum CredentialsState {

        Unknown,
        Valid,
        Invalid

    }

}
