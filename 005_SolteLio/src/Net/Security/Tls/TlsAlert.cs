/*
 * Models a TLS alert as a level and a description, each carried as one byte with the level first.
 * A static constructor builds one shared instance per known description. Parsing goes through
 * FromRecord or Read into the private reader constructor, and ToRecord writes the same two bytes
 * back into an Alert record. Instances are immutable: AsFatal and AsWarning return copies with a
 * different level rather than changing the shared instances, so the static fields can be thrown in
 * exceptions and reused.
 */
using System;
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS alert message.
    /// </summary>
    public class TlsAlert
    {
        /// <summary>
        /// Size of the encoded alert in bytes: one level byte plus one description byte. ToRecord
        /// uses it to presize its stream.
        /// </summary>
        public const int Length = 2;

        public static readonly TlsAlert AccessDenied;
        public static readonly TlsAlert BadCertificate;
        public static readonly TlsAlert BadRecordMac;
        public static readonly TlsAlert CertificateExpired;
        public static readonly TlsAlert CertificateRevoked;
        public static readonly TlsAlert CertificateUnknown;
        public static readonly TlsAlert CloseNotify;
        public static readonly TlsAlert DecodeError;
        public static readonly TlsAlert DecompressionFailure;
        public static readonly TlsAlert DecryptError;
        public static readonly TlsAlert DecryptionFailed;
        public static readonly TlsAlert ExportRestriction;
        public static readonly TlsAlert HandshakeFailure;
        public static readonly TlsAlert IllegalParameter;
        public static readonly TlsAlert InsufficientSecurity;
        public static readonly TlsAlert InternalError;
        public static readonly TlsAlert NoCertificate;
        public static readonly TlsAlert NoRenegotiation;
        public static readonly TlsAlert ProtocolVersion;
        public static readonly TlsAlert RecordOverflow;
        public static readonly TlsAlert UnexpectedMessage;
        public static readonly TlsAlert UnknownCertificateAuthority;
        public static readonly TlsAlert UnsupportedCertificate;
        public static readonly TlsAlert UnsupportedExtension;
        public static readonly TlsAlert UserCanceled;

        /// <summary>
        /// Every predefined alert is Fatal except CloseNotify, whose level is None, and
        /// NoRenegotiation and UserCanceled, which are Warning.
        /// </summary>
        static TlsAlert()
        {
            AccessDenied = new TlsAlert(
                TlsAlertDescription.AccessDenied,
                TlsAlertLevel.Fatal);

            BadCertificate = new TlsAlert(
                TlsAlertDescription.BadCertificate,
                TlsAlertLevel.Fatal);

            BadRecordMac = new TlsAlert(
                TlsAlertDescription.BadRecordMac,
                TlsAlertLevel.Fatal);

            CertificateExpired = new TlsAlert(
                TlsAlertDescription.CertificateExpired,
                TlsAlertLevel.Fatal);

            CertificateRevoked = new TlsAlert(
                TlsAlertDescription.CertificateRevoked, 
                TlsAlertLevel.Fatal);

            CertificateUnknown = new TlsAlert(
                TlsAlertDescription.CertificateUnknown,
                TlsAlertLevel.Fatal);

            // With level None, both IsFatal and IsWarning are false for this instance.
            CloseNotify = new TlsAlert(
                TlsAlertDescription.CloseNotify, 
                TlsAlertLevel.None);

            DecodeError = new TlsAlert(
                TlsAlertDescription.DecodeError, 
                TlsAlertLevel.Fatal);

            DecompressionFailure = new TlsAlert(
                TlsAlertDescription.DecompressionFailure,
                TlsAlertLevel.Fatal);

            DecryptError = new TlsAlert(
                TlsAlertDescription.DecryptError,
                TlsAlertLevel.Fatal);

            DecryptionFailed = new TlsAlert(
                TlsAlertDescription.DecryptionFailed,
                TlsAlertLevel.Fatal);

            ExportRestriction = new TlsAlert(
                TlsAlertDescription.ExportRestriction, 
                TlsAlertLevel.Fatal);

            HandshakeFailure = new TlsAlert(
                TlsAlertDescription.HandshakeFailure,
                TlsAlertLevel.Fatal);

            IllegalParameter = new TlsAlert(
                TlsAlertDescription.IllegalParameter,
                TlsAlertLevel.Fatal);

            InsufficientSecurity = new TlsAlert(
                TlsAlertDescription.InsufficientSecurity,
                TlsAlertLevel.Fatal);

            InternalError = new TlsAlert(
                TlsAlertDescription.InternalError,
                TlsAlertLevel.Fatal);

            NoCertificate = new TlsAlert(
                TlsAlertDescription.NoCertificate, 
                TlsAlertLevel.Fatal);

            // Warning level, so IsWarning is true and IsFatal false; AsFatal yields a fatal copy
            // when needed.
            NoRenegotiation = new TlsAlert(
                TlsAlertDescription.NoRenegotiation,
                TlsAlertLevel.Warning);

            ProtocolVersion = new TlsAlert(
                TlsAlertDescription.ProtocolVersion,
                TlsAlertLevel.Fatal);

            RecordOverflow = new TlsAlert(
                TlsAlertDescription.RecordOverflow, 
                TlsAlertLevel.Fatal);

            UnexpectedMessage = new TlsAlert(
                TlsAlertDescription.UnexpectedMessage,
                TlsAlertLevel.Fatal);

            UnknownCertificateAuthority = new TlsAlert(
                TlsAlertDescription.UnknownCertificateAuthority,
                TlsAlertLevel.Fatal);

            UnsupportedCertificate = new TlsAlert(
                TlsAlertDescription.UnsupportedCertificate,
                TlsAlertLevel.Fatal);

            UnsupportedExtension = new TlsAlert(
                TlsAlertDescription.UnsupportedExtension,
                TlsAlertLevel.Fatal);

            UserCanceled = new TlsAlert(
                TlsAlertDescription.UserCanceled,
                TlsAlertLevel.Warning);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlert"/> class from a stored TLS record.
        /// </summary>
        /// <param name="plaintext">The TLS record.</param>
        public static TlsAlert FromRecord([NotNull] TlsRecord plaintext)
        {
            // Rejects records of any other type before the fragment is parsed, so this parser
            // never reads bytes from a non-Alert record.
            Validate.Argument.IsEqualTo("plaintext.Type", plaintext.Type, TlsRecordType.Alert);

            // Only the first two fragment bytes are read and any trailing bytes are ignored. The
            // reader is disposed when the using block exits, after the alert is built.
            using (var reader = plaintext.Fragment.CreateReader())
                return new TlsAlert(reader);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsAlert"/> class.
        /// </summary>
        /// <param name="reader">
        /// A <see cref="BinaryReader"/> to read the TLS Alert from.
        /// </param>
        public static TlsAlert Read([NotNull] BinaryReader reader)
        {
            // Reads two bytes from the reader's current position and advances it by Length, so
            // callers can parse an alert embedded in a larger stream.
            return new TlsAlert(reader);
        }

        private TlsAlert(BinaryReader reader)
        {
            // Level is read before description to mirror ToRecord. The casts do not check range,
            // so an unknown byte becomes an undefined enum value rather than an error. A fragment
            // with fewer than two bytes leaves ReadByte with nothing to read.
            Level = (TlsAlertLevel)reader.ReadByte();
            Description = (TlsAlertDescription)reader.ReadByte();
        }

        /// <summary>
        /// Parameters come description first, the reverse of the wire order used when reading and
        /// writing.
        /// </summary>
        public TlsAlert(TlsAlertDescription description, TlsAlertLevel level)
        {
            Description = description;
            Level = level;
        }

        /// <summary>
        /// The TLS alert description.
        /// </summary>
        public TlsAlertDescription Description { get; }

        /// <summary>
        /// Determines whether the TLS alert level indicates a fatal error.
        /// </summary>
        public bool IsFatal => Level == TlsAlertLevel.Fatal;

        /// <summary>
        /// Determines whether the TLS alert level indicates a warning.
        /// </summary>
        public bool IsWarning => Level == TlsAlertLevel.Warning;

        /// <summary>
        /// The level of the TLS alert.
        /// </summary>
        public TlsAlertLevel Level { get; }

        /// <summary>
        /// Returns a new instance so the shared static alerts keep their level; for example,
        /// BadRecordMac.AsWarning() leaves BadRecordMac fatal.
        /// </summary>
        public TlsAlert AsFatal() => new TlsAlert(Description, TlsAlertLevel.Fatal);

        /// <summary>
        /// Same as AsFatal but with Warning level; applying it to CloseNotify turns a level-None
        /// alert into a warning.
        /// </summary>
        public TlsAlert AsWarning() => new TlsAlert(Description, TlsAlertLevel.Warning);

        /// <summary>
        /// Constructs a TLS record to represent the TLS alert for transmission over a network.
        /// </summary>
        /// <param name="protocolVersion">
        /// The TLS protocol version of the returned record.
        /// </param>
        /// <returns>
        /// A TLS record to represent the TLS alert, for transmission over a network.
        /// </returns>
        public TlsRecord ToRecord(TlsProtocolVersion protocolVersion)
        {
            // The stream is presized to Length, the two bytes written below.
            using (var stream = new BytesMemoryStream(Length))
            using (var writer = new BytesBinaryWriter(stream))
            {
                writer.Write((byte)Level);
                writer.Write((byte)Description);
                // Flushing ensures any bytes the writer holds reach the stream before the stream
                // is read into the fragment.
                writer.Flush();

                // The record carries the caller's protocol version unchanged. For BadRecordMac,
                // the fragment is the Fatal level byte followed by the BadRecordMac description
                // byte.
                return new TlsRecord(
                    TlsRecordType.Alert,
                    protocolVersion,
                    Bytes.Read(stream, true));
            }
        }
    }
}
