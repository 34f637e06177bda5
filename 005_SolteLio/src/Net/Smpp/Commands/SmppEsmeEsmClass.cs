using System;
using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
	public struct SmppEsmeEsmClass : IComparableEx<SmppEsmeEsmClass>, IEquatableEx<SmppEsmeEsmClass>
	{
		/// <summary>
		///   Initializes a new instance of <see cref="SmppEsmeEsmClass" /> from the specified value.
		/// </summary>
		/// <param name="value">
		///   Packed value containing <see cref="SmppMessagingMode" />, <see cref="SmppEsmeMessageType" />, and <see cref="SmppEsmeGsmFeatures" />.
		/// </param>
		public SmppEsmeEsmClass(byte value)
		{
			// Bits 0-1 hold the messaging mode, bits 2-5 the message type and bits 6-7 the GSM
			// features, so every bit lands in exactly one property.
			MessagingMode = (SmppMessagingMode)(value & 0x03);
			// The type keeps its shifted position rather than being moved down, so enum values
			// must be defined with the same bit offsets.
			MessageType = (SmppEsmeMessageType)(value & 0x3C);
			GsmFeatures = (SmppEsmeGsmFeatures)(value & 0xC0);
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppEsmeEsmClass" /> from the specified values.
		/// </summary>
		/// <param name="messagingMode">Message handling and delivery characteristics.</param>
		/// <param name="messageType">Message type of the ESME delivery request message data or SME acknowledgement.</param>
		/// <param name="gsmFeatures">Specific features for GSM network (uses SPI facility).</param>
		public SmppEsmeEsmClass(SmppMessagingMode messagingMode, SmppEsmeMessageType messageType, SmppEsmeGsmFeatures gsmFeatures)
		{
			MessagingMode = messagingMode;
			MessageType = messageType;
			GsmFeatures = gsmFeatures;
		}

		public SmppEsmeGsmFeatures GsmFeatures { get; }
		public SmppEsmeMessageType MessageType { get; }
		public SmppMessagingMode MessagingMode { get; }

		#region Overrides of ValueObject

		public override bool Equals(object obj)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, obj);
		}

		public override int GetHashCode()
		{
			// Hashing the packed byte keeps hash codes consistent with EqualsMembers, which also
			// compares the packed byte.
			return ToByte().GetHashCode();
		}

		#endregion

		#region IByteConvertible Members

		public byte ToByte()
		{
			// Rebuilding by OR is only lossless while each enum stays inside its own mask; a value
			// with stray bits would bleed into a neighbouring field.
			return (byte)((int)MessagingMode | (int)MessageType | (int)GsmFeatures);
		}

		#endregion

		#region Comparison Operators

		/// <summary>
		/// Defined as the negation of less-than, so it agrees with CompareTo rather than being
		/// computed separately.
		/// </summary>
		public static bool operator >=(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			return !(left < right);
		}

		public static implicit operator byte(SmppEsmeEsmClass value) => value.ToByte();

		public static bool operator ==(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(left, right);
		}

		public static bool operator !=(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			return !(left == right);
		}

		public static bool operator <(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.LessThan(left, right);
		}

		public static bool operator <=(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			return !(left > right);
		}

		public static bool operator >(SmppEsmeEsmClass left, SmppEsmeEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.GreaterThan(left, right);
		}

		#endregion

		#region Implementation of IComparableWithMembers<in SmppEsmeEsmClass>

		public int CompareTo(SmppEsmeEsmClass other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.CompareTo(this, other);
		}

		public int CompareMembersTo([NotNull] SmppEsmeEsmClass other)
		{
			// Ordering is by the raw packed byte, so GSM features in the high bits dominate the
			// order, then message type, then messaging mode.
			return ToByte().CompareTo(other.ToByte());
		}

		#endregion

		#region Implementation of IEquatableWithMembers<SmppEsmeEsmClass>

		public bool Equals(SmppEsmeEsmClass other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, other);
		}

		public bool EqualsMembers([NotNull] SmppEsmeEsmClass other)
		{
			return ToByte() == other.ToByte();
		}

		#endregion
	}
}
