using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
	public struct SmppRegisteredDelivery : IEquatableEx<SmppRegisteredDelivery>, IComparableEx<SmppRegisteredDelivery>
	{
		static SmppRegisteredDelivery()
		{
			// Assigned in the static constructor so None is the all-zero flag set, equal to new
			// SmppRegisteredDelivery(0).
			None = new SmppRegisteredDelivery(SmppSmscDeliveryReceipt.None, SmppSmeAcknowledgements.None, SmppIntermediateNotification.None);
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppRegisteredDelivery" /> from the specified value.
		/// </summary>
		/// <param name="value">
		///   Flags specifying SMSC receipt, SME acknowledgement, and intermediate notification.
		/// </param>
		public SmppRegisteredDelivery(byte value)
		{
			// Bits 0-1 hold the receipt request, bits 2-3 the acknowledgements and bit 4 the
			// intermediate notification; bits 5-7 are dropped.
			SmscDeliveryReceipt = (SmppSmscDeliveryReceipt)(value & 0x03);
			SmeAcknowledgements = (SmppSmeAcknowledgements)(value & 0x0C);
			// Because bits 5-7 are masked away, a byte such as 0xE1 reads back as 0x01, so ToByte
			// is not always the byte passed in.
			IntermediateNotification = (SmppIntermediateNotification)(value & 0x10);
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppRegisteredDelivery" /> from the specified flags.
		/// </summary>
		/// <param name="smscDeliveryReceipt">SMSC receipt status.</param>
		/// <param name="smeAcknowledgements">SME acknowledgement flags.</param>
		/// <param name="intermediateNotification">Intermediate notification status.</param>
		public SmppRegisteredDelivery(SmppSmscDeliveryReceipt smscDeliveryReceipt, SmppSmeAcknowledgements smeAcknowledgements, SmppIntermediateNotification intermediateNotification)
		{
			SmscDeliveryReceipt = smscDeliveryReceipt;
			SmeAcknowledgements = smeAcknowledgements;
			IntermediateNotification = intermediateNotification;
		}

		/// <summary>
		///   Intermediate notification status.
		/// </summary>
		public SmppIntermediateNotification IntermediateNotification { get; }

		/// <summary>
		///   SME acknowledgement flags indicating the acknowledgement or delivery confirmation requirements for the message.
		/// </summary>
		public SmppSmeAcknowledgements SmeAcknowledgements { get; }

		/// <summary>
		///   SMSC receipt status.
		/// </summary>
		public SmppSmscDeliveryReceipt SmscDeliveryReceipt { get; }

		public static readonly SmppRegisteredDelivery None;

		#region Overrides of ValueObject

		public override bool Equals(object obj)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, obj);
		}

		public override int GetHashCode()
		{
			// Hash and equality both use the packed byte, so instances equal by members always
			// share a hash code.
			return ToByte().GetHashCode();
		}

		#endregion

		#region IByteConvertible Members

		public byte ToByte()
		{
			// The flags are ORed back in their original bit positions; this round-trips only when
			// each enum value stays inside its mask.
			return (byte)((int)SmscDeliveryReceipt | (int)SmeAcknowledgements | (int)IntermediateNotification);
		}

		#endregion

		#region Comparison Operators

		/// <summary>
		/// Expressed through less-than so every operator follows the single ordering defined by
		/// CompareMembersTo.
		/// </summary>
		public static bool operator >=(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			return !(left < right);
		}

		public static implicit operator byte(SmppRegisteredDelivery value) => value.ToByte();

		public static bool operator ==(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(left, right);
		}

		public static bool operator !=(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			return !(left == right);
		}

		public static bool operator <(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.LessThan(left, right);
		}

		public static bool operator <=(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			return !(left > right);
		}

		public static bool operator >(SmppRegisteredDelivery left, SmppRegisteredDelivery right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.GreaterThan(left, right);
		}

		#endregion

		#region Implementation of IComparableWithMembers<in SmppRegisteredDelivery>

		public int CompareTo(SmppRegisteredDelivery other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.CompareTo(this, other);
		}

		public int CompareMembersTo([NotNull] SmppRegisteredDelivery other)
		{
			// Comparison uses the packed byte, so intermediate notification (bit 4) outranks
			// acknowledgements, which outrank the receipt bits.
			return ToByte().CompareTo(other.ToByte());
		}

		#endregion

		#region Implementation of IEquatableWithMembers<SmppRegisteredDelivery>

		public bool Equals(SmppRegisteredDelivery other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, other);
		}

		public bool EqualsMembers([NotNull] SmppRegisteredDelivery other)
		{
			return ToByte() == other.ToByte();
		}

		#endregion
	}
}
