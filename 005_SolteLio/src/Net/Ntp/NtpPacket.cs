/*
 * Represents an NTP packet that is either parsed from a binary stream or built as a client
 * request, and writes it back in the same field order it is read. Parsing reads the fixed 48-byte
 * header first. If at least 20 bytes remain, everything before the final 20 bytes is read as
 * extensions, and those last 20 bytes are read as key id plus digest. Extensions are held in a
 * plain list and exposed through a SealableList bound to this instance. Round-trip delay and clock
 * offset are derived from the four header timestamps and need all four to differ from
 * NtpTimestamp.MinValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.Collections.Generic;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp;

public class NtpPacket : Sealable, IBinary
{
    #region Constructors
    /// <summary>
    /// Backing store for extensions; parsing adds to it directly, while callers reach it only
    /// through the sealable wrapper.
    /// </summary>
    private readonly List<NtpExtension> _extensions = new List<NtpExtension>();

    /// <summary>
    /// Reads the fields in exactly the order Write emits them, so a written packet reads back field
    /// for field.
    /// </summary>
    private NtpPacket(BinaryReader reader, DateTimeOffset? destinationTimestamp)
    {
        this._bitFields = NtpPacketBitFields.Read(reader);
        this._rootDelay = NtpShortTimestamp.Read(reader);
        this._rootDispersion = NtpShortTimestamp.Read(reader);
        this.ReferenceId = Bytes.Read(reader, ReferenceIdLength);
        this._referenceTimestamp = NtpTimestamp.Read(reader);
        this._originTimestamp = NtpTimestamp.Read(reader);
        this._receiveTimestamp = NtpTimestamp.Read(reader);
        this._transmitTimestamp = NtpTimestamp.Read(reader);

        this._sealableExtensions = new SealableList<NtpExtension>(this, this._extensions);

        // With fewer than MacLength bytes left, no MAC is read, _digest stays null and HasMac
        // reports false.
        if (reader.BaseStream.Remaining() >= MacLength)
        {
            // Consumes extensions until MacLength or fewer bytes remain; for a 48-byte header
            // followed by exactly 20 bytes, no extension is read.
            while (reader.BaseStream.Remaining() > MacLength)
                this._extensions.Add(NtpExtension.Read(reader));

            this._keyId = reader.ReadBigUInt32();
            this._digest = Bytes.Read(reader, DigestLength);
        }

        // Without a caller-supplied arrival time the field keeps its default, which feeds the
        // HasRoundTripDelay and HasSystemClockOffset checks.
        this._destinationTimestamp = destinationTimestamp.HasValue ? (NtpTimestamp)destinationTimestamp : default;
    }

    /// <summary>
    /// Builds a version 4 client request in which only the transmit timestamp is set; it has no
    /// extensions and no MAC.
    /// </summary>
    public NtpPacket(DateTimeOffset transitTimestamp)
    {
        this._bitFields = new NtpPacketBitFields {Version = NtpVersion.V4, Mode = NtpMode.Client};

        this.ReferenceId = new Bytes(0, ReferenceIdLength);

        this._transmitTimestamp = transitTimestamp;

        this._sealableExtensions = new SealableList<NtpExtension>(this, this._extensions);
    }
    #endregion

    #region Instance fields

    // ReSharper disable InconsistentNaming
    private readonly NtpPacketBitFields _bitFields;
    private readonly NtpTimestamp _destinationTimestamp;
    private readonly Bytes? _digest;
    private readonly long _keyId;
    private readonly NtpTimestamp _originTimestamp;
    private readonly NtpTimestamp _receiveTimestamp;
    private readonly NtpTimestamp _referenceTimestamp;
    private readonly NtpShortTimestamp _rootDelay;
    private readonly NtpShortTimestamp _rootDispersion;
    private readonly SealableList<NtpExtension> _sealableExtensions;
    private readonly NtpTimestamp _transmitTimestamp;
    // ReSharper restore InconsistentNaming
    #endregion

    #region Constant fields
    private const int DigestLength = 16;
    private const int HeaderLength = 48;
    private const int MacLength = 20;
    public const int MaxLength = 128;
    private const int ReferenceIdLength = 4;
    #endregion

    #region Static methods
    /// <summary>
    /// Turns a signed base-2 exponent into a power of two: 3 gives 8, and -2 gives 1/(1&lt;&lt;2) =
    /// 0.25.
    /// </summary>
    private static double Log2D(int value) => value >= 0 ? 1L << value : 1.0 / (1L << -value);
        
    public static NtpPacket Read([NotNull] BinaryReader reader, DateTimeOffset? destinationTimestamp) => new NtpPacket(reader, destinationTimestamp);
    #endregion

    #region Properties
    public DateTimeOffset? DestinationTimestamp => this._destinationTimestamp;

    /// <summary>
    /// Throws InvalidOperationException for packets parsed without a MAC or built by the public
    /// constructor.
    /// </summary>
    public Bytes? Digest => this.HasMac ? this._digest : throw new InvalidOperationException();

    public IList<NtpExtension> Extensions => this._sealableExtensions;

    public bool HasMac => this._digest != null;

    public bool HasRoundTripDelay => this._originTimestamp != NtpTimestamp.MinValue && this._receiveTimestamp != NtpTimestamp.MinValue &&
                                     this._destinationTimestamp != NtpTimestamp.MinValue && this._transmitTimestamp != NtpTimestamp.MinValue;

    public bool HasSystemClockOffset => this._originTimestamp != NtpTimestamp.MinValue && this._receiveTimestamp != NtpTimestamp.MinValue &&
                                        this._destinationTimestamp != NtpTimestamp.MinValue && this._transmitTimestamp != NtpTimestamp.MinValue;

    public long KeyId => this.HasMac ? this._keyId : throw new InvalidOperationException();

    public NtpLeapIndicator LeapIndicator => this._bitFields.LeapIndicator;

    public NtpMode Mode => this._bitFields.Mode;

    public DateTimeOffset? OriginTimestamp => this._originTimestamp;

    /// <summary>
    /// The poll exponent counts in seconds, so a stored value of 6 yields 64 seconds.
    /// </summary>
    public TimeSpan Poll => TimeSpan.FromSeconds(Log2D(this._bitFields.Poll));

    public TimeSpan Precision => TimeSpan.FromSeconds(Log2D(this._bitFields.Precision));

    public DateTimeOffset? ReceiveTimestamp => this._receiveTimestamp;

    public Bytes ReferenceId { get; }

    public DateTimeOffset? ReferenceTimestamp => this._referenceTimestamp;

    public TimeSpan RootDelay => this._rootDelay;

    public TimeSpan RootDispersion => this._rootDispersion;

    /// <summary>
    /// Computes (T4 − T1) − (T3 − T2); with origin 0, receive 1.0, transmit 1.2 and destination 0.5
    /// seconds, the result is 0.5 − 0.2 = 0.3 seconds.
    /// </summary>
    public TimeSpan RoundTripDelay => this.HasRoundTripDelay ? this._destinationTimestamp - this._originTimestamp - (this._transmitTimestamp - this._receiveTimestamp) : throw new InvalidOperationException();

    public NtpStratum Stratum => this._bitFields.Stratum;

    /// <summary>
    /// Averages (T2 − T1) and (T3 − T4); with the same sample, (1.0 + 0.7) / 2 gives 0.85 seconds.
    /// </summary>
    public TimeSpan SystemClockOffset => this.HasSystemClockOffset ? ((this._receiveTimestamp - this._originTimestamp) + (this._transmitTimestamp - this._destinationTimestamp)).Divide(2) : throw new InvalidOperationException();

    public DateTimeOffset? TransmitTimestamp => this._transmitTimestamp;

    public NtpVersion Version => this._bitFields.Version;
    #endregion

    #region Methods
    /// <summary>
    /// Writes extensions after the header and then, only when a MAC is present, the key id as a
    /// big-endian uint followed by the digest.
    /// </summary>
    public void Write([NotNull] BinaryWriter writer)
    {
        writer.Write(this._bitFields);
        writer.Write(this._rootDelay);
        writer.Write(this._rootDispersion);
        writer.Write(this.ReferenceId);
        writer.Write(this._referenceTimestamp);
        writer.Write(this._originTimestamp);
        writer.Write(this._receiveTimestamp);
        writer.Write(this._transmitTimestamp);
        writer.Write(this._sealableExtensions);

        if (this.HasMac)
        {
            // The unchecked cast keeps only the low 32 bits of the long key id.
            writer.WriteBig(unchecked((uint)this._keyId));
            writer.Write(this._digest!);
        }
    }
    #endregion

    #region Interface implementations

    #region IBinary
    /// <summary>
    /// Header, extensions and optional MAC; a packet with a MAC and no extensions is 48 + 20 = 68
    /// bytes.
    /// </summary>
    public int Length => HeaderLength + this._extensions.Sum(x => x.Length) + (this.HasMac ? MacLength : 0);
    #endregion
    #endregion
}
