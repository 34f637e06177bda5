using System.Xml.Linq;
using JetBrains.Annotations;

namespace SolteLio.SafeZone.Integrations.Mastermind.Protocol
{
    /// <summary>
    ///   Definition of all XML namespaces and node names used for Mastermind
    ///   integrations.
    /// </summary>
    public static class XSafeZoneMastermindNames
    {
        /// <summary>
        /// Namespace for Mastermind data that needs elevated rights.
        /// </summary>
        [NotNull] public static readonly XNamespace PrivilegedNamespace =
            "urn:soltelio:x:mastermind:privileged";

        /// <summary>
        /// Namespace for internal Mastermind data.
        /// </summary>
        [NotNull] public static readonly XNamespace InternalNamespace =
            "urn:soltelio:x:mastermind:internal";
    }
}
