/*
 * Holds what an SMPP client needs to connect and bind, fixed by the constructor in get-only
 * properties, plus tuning limits that stay settable and start from the field initializers below.
 * The PostSharp contract attributes check each value as it is passed or set, so an empty name, a
 * null reference or an integer limit of zero or less is rejected. Most limits carry the names that
 * SmppSession uses to pace its link, batch its packets and bound its incoming work.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Settings of an <see cref="SmppClient"/>: where to connect, how to bind, and the limits
    /// handed on to each session it binds.
    /// </summary>
    [Sealable]
    public class SmppClientSettings : Sealable
    {
        #region Constructors

        /// <summary>
        /// NotEmpty rejects null as well as an empty string, so a host name of "" fails before any
        /// assignment runs.
        /// </summary>
        public SmppClientSettings([NotEmpty] string hostName, SmppBindMode bindMode, [NotEmpty] string clientId, [NotEmpty] string password, [NotNull] SmppSourceAddressInfo sourceAddressInfo, [NotNull] ISmppClientPacketProcessor packetProcessor)
        {
            HostName          = hostName;
            BindMode          = bindMode;
            ClientId          = clientId;
            Password          = password;
            SourceAddressInfo = sourceAddressInfo;
            PacketProcessor   = packetProcessor;
        }

        #endregion

        #region Properties

        public string                     HostName          { get; }
        public SmppBindMode               BindMode          { get; }
        public string                     ClientId          { get; }
        public string                     Password          { get; }
        public SmppSourceAddressInfo      SourceAddressInfo { get; }
        public ISmppClientPacketProcessor PacketProcessor   { get; }

        /// <summary>
        /// The registered SMPP port by default.
        /// </summary>
        [GreaterThan(0)]
        public int Port
        {
            get => _port;
            set => _port = value;
        }

        /// <summary>
        /// On by default, as for the channel.
        /// </summary>
        public bool IsTlsEnabled
        {
            get => _isTlsEnabled;
            set => _isTlsEnabled = value;
        }

        /// <summary>
        /// Time the session waits after each answered enquire_link before sending the next one;
        /// zero sends the next check as soon as the previous one is answered.
        /// </summary>
        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan EnquireLinkDelay
        {
            get => _enquireLinkDelay;
            set => _enquireLinkDelay = value;
        }

        /// <summary>
        /// How long the session waits for an enquire_link answer; if this runs out first, a
        /// TimeoutException ends the keep-alive loop and faults the session, which fails every
        /// pending request.
        /// </summary>
        [GreaterThanOrEqualToTimeSpanZero]
        public TimeSpan EnquireLinkResponseTimeout
        {
            get => _enquireLinkResponseTimeout;
            set => _enquireLinkResponseTimeout = value;
        }

        /// <summary>
        /// In the session this caps how many requests are handled at once; further requests wait
        /// for a slot and still count against MaxQueuedIncomingRequests.
        /// </summary>
        [GreaterThan(0)]
        public int MaxConcurrentIncomingRequests
        {
            get => _maxConcurrentIncomingRequests;
            set => _maxConcurrentIncomingRequests = value;
        }

        /// <summary>
        /// Fixed for the life of the client once it is created.
        /// </summary>
        [GreaterThan(0)]
        public int MaxConcurrentOutgoingRequests
        {
            get => _maxConcurrentOutgoingRequests;
            set => _maxConcurrentOutgoingRequests = value;
        }

        /// <summary>
        /// Becomes the session's MaxSendsPerSecond.
        /// </summary>
        [GreaterThan(0)]
        public int MaxOutgoingRequestsPerSecond
        {
            // The session takes one rate token for each packet it sends, so responses and
            // enquire_links also count against this limit.
            get => _maxOutgoingRequestsPerSecond;
            set => _maxOutgoingRequestsPerSecond = value;
        }

        /// <summary>
        /// Upper bound passed to each channel receive call.
        /// </summary>
        [GreaterThan(0)]
        public int MaxPacketsPerReceive
        {
            get => _maxPacketsPerReceive;
            set => _maxPacketsPerReceive = value;
        }

        /// <summary>
        /// Caps how many queued packets go out in one channel write; with 100, a burst of 250
        /// leaves in writes of 100, 100 and 50, as the rate limit permits.
        /// </summary>
        [GreaterThan(0)]
        public int MaxPacketsPerSend
        {
            get => _maxPacketsPerSend;
            set => _maxPacketsPerSend = value;
        }

        /// <summary>
        /// Counts requests from receipt until they are answered, including those waiting for a
        /// slot; with the defaults of 10 and 100, ten run, ninety wait, and the 101st is answered
        /// MessageQueueFull at once.
        /// </summary>
        [GreaterThan(0)]
        public int MaxQueuedIncomingRequests
        {
            get => _maxQueuedIncomingRequests;
            set => _maxQueuedIncomingRequests = value;
        }

        #endregion

        #region Fields

        /// <summary>
        /// The session limits start at the session's own defaults.
        /// </summary>
        private int _port = 2775;
        private bool _isTlsEnabled = true;
        private TimeSpan _enquireLinkDelay = SmppSessionSettings.DefaultEnquireLinkDelay;
        private TimeSpan _enquireLinkResponseTimeout = SmppSessionSettings.DefaultEnquireResponseTimeout;
        private int _maxConcurrentIncomingRequests = 10;
        private int _maxConcurrentOutgoingRequests = 10;
        private int _maxOutgoingRequestsPerSecond = 10;
        private int _maxPacketsPerReceive = 100;
        private int _maxPacketsPerSend = 100;
        private int _maxQueuedIncomingRequests = 100;

        #endregion
    }
}
