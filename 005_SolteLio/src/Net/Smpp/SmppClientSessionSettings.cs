/*
 * Carries the fixed values a client SMPP session binds with: the bind mode, the credentials, the
 * source address information and the processor that answers incoming queries.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public class SmppClientSessionSettings : SmppSessionSettings
    {
        #region Constructors

        /// <summary>
        /// The PostSharp contracts reject a null or empty client id or password and a null source
        /// address or processor, and all values are read-only afterwards.
        /// </summary>
        public SmppClientSessionSettings(SmppBindMode bindMode, [NotEmpty] string clientId, [NotEmpty] string password, [NotNull] SmppSourceAddressInfo sourceAddressInfo, [NotNull] ISmppClientPacketProcessor packetProcessor)
        {
            BindMode          = bindMode;
            ClientId          = clientId;
            Password          = password;
            SourceAddressInfo = sourceAddressInfo;
            PacketProcessor   = packetProcessor;
        }

        #endregion

        #region Properties

        public SmppBindMode             BindMode          { get; }
        public string                   ClientId          { get; }
        public string                   Password          { get; }
        public SmppSourceAddressInfo    SourceAddressInfo { get; }
        public ISmppClientPacketProcessor PacketProcessor { get; }

        #endregion
    }
}
