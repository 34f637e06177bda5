using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS Change Cipher Spec event.
    /// </summary>
    public class TlsChangeCipherSpec
    {
        /// <summary>
        /// The length of a TLS Change Cipher Spec, in bytes.
        /// </summary>
        public const int Length = 1;

        private readonly TlsChangeCipherSpecType _type;        

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsChangeCipherSpec"/> class from a stored TLS record.
        /// </summary>
        /// <param name="record">The TLS record.</param>
        public static TlsChangeCipherSpec FromRecord([NotNull] TlsRecord record)
        {
            // The fragment must be exactly one byte long; anything else is rejected before the
            // type byte is read.
            Validate.Argument.IsEqualTo("record.Type", record.Type, TlsRecordType.ChangeCipherSpec);
            Validate.Argument.IsEqualTo("record.Fragment.Length", record.Fragment.Length, Length);

            // The byte is cast to the type without checking that it names a known value.
            return new TlsChangeCipherSpec((TlsChangeCipherSpecType)record.Fragment[0]);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsChangeCipherSpec"/> class.
        /// </summary>
        /// <param name="type">The TLS change cipher spec type.</param>
        public TlsChangeCipherSpec(TlsChangeCipherSpecType type) => _type = type;

        /// <summary>
        /// Constructs a TLS record to represent the TLS change cipher spec for transmission over a network.
        /// </summary>
        /// <param name="protocolVersion">
        /// The TLS protocol version of the returned record.
        /// </param>
        /// <returns>
        /// A TLS record to represent the TLS change cipher spec, for transmission over a network.
        /// </returns>
        public TlsRecord ToRecord(TlsProtocolVersion protocolVersion) =>
            new TlsRecord(
                TlsRecordType.ChangeCipherSpec,
                protocolVersion,
                Bytes.GetBytes((byte)_type));
    }
}
