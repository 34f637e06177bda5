using System;
using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
	public struct SmppSmscEsmClass : IComparableEx<SmppSmscEsmClass>, IEquatableEx<SmppSmscEsmClass>
	{
		/// <summary>
		///   Initializes a new instance of <see cref="SmppSmscEsmClass" /> from the specified value.
		/// </summary>
		/// <param name="value">
		///   Packed value containing <see cref="SmppSmscMessageType" /> and <see cref="SmppSmscGsmFeatures" />.
		/// </param>
		public SmppSmscEsmClass(byte value)
		{
			// Only bits 2-7 are kept; bits 0-1 are always dropped, so a byte of 0x03 reads back as
			// 0x00.
			MessageType = (SmppSmscMessageType)(value & 0x3C);
			GsmFeatures = (SmppSmscGsmFeatures)(value & 0xC0);
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppSmscEsmClass" /> from the specified values.
		/// </summary>
		/// <param name="messageType">Message type of the SMSC delivery request message data.</param>
		/// <param name="gsmFeatures">Specific features for GSM network (uses SPI facility).</param>
		public SmppSmscEsmClass(SmppSmscMessageType messageType, SmppSmscGsmFeatures gsmFeatures)
		{
			MessageType = messageType;
			GsmFeatures = gsmFeatures;
		}

		public SmppSmscGsmFeatures GsmFeatures { get; }

		public SmppSmscMessageType MessageType { get; }

		#region Overrides of ValueObject

		public override bool Equals(object obj)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, obj);
		}

		public override int GetHashCode()
		{
			// Hashing the packed byte keeps hash codes consistent with the byte-based equality in
			// EqualsMembers.
			return ToByte().GetHashCode();
		}

		#endregion

		#region IByteConvertible Members

		public byte ToByte()
		{
			// With no messaging mode field, the packed byte always has bits 0-1 clear.
			return (byte)((int)MessageType | (int)GsmFeatures);
		}

		#endregion

		#region Comparison Operators

		/// <summary>
		/// Defined as the negation of less-than so all operators share the single order from
		/// CompareMembersTo.
		/// </summary>
		public static bool operator >=(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			return !(left < right);
		}

		public static implicit operator byte(SmppSmscEsmClass value) => value.ToByte();

		public static bool operator ==(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(left, right);
		}

		public static bool operator !=(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			return !(left == right);
		}

		public static bool operator <(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.LessThan(left, right);
		}

		public static bool operator <=(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			return !(left > right);
		}

		public static bool operator >(SmppSmscEsmClass left, SmppSmscEsmClass right)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.GreaterThan(left, right);
		}

		#endregion

		#region Implementation of IComparableWithMembers<in SmppSmscEsmClass>

		public int CompareTo(SmppSmscEsmClass other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Comparable.CompareTo(this, other);
		}

		public int CompareMembersTo([NotNull] SmppSmscEsmClass other)
		{
			// Ordering follows the packed byte, so GSM features in bits 6-7 take precedence over
			// message type in bits 2-5.
			return ToByte().CompareTo(other.ToByte());
		}

		#endregion

		#region Implementation of IEquatableWithMembers<SmppSmscEsmClass>

		public bool Equals(SmppSmscEsmClass other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, other);
		}

		public bool EqualsMembers([NotNull] SmppSmscEsmClass other)
		{
			return ToByte() == other.ToByte();
		}

		#endregion
	}
}
