using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp.Commands
{
	[SuppressMessage("ReSharper", "MemberCanBeInternal")]
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	public class SmppSme : IEquatableEx<SmppSme>
	{
		/// <summary>
		///   Reads a new instance from a specified <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">The <see cref="BinaryReader" />.</param>
		/// <returns>An <see cref="SmppSme" />.</returns>
		public static SmppSme Read([NotNull] BinaryReader reader)
		{
			// Reading goes through the private constructor so field order matches Write exactly.
			var result = new SmppSme(reader);
			return result;
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppSme" /> from binary data.
		/// </summary>
		/// <param name="reader">A <see cref="BinaryReader" />.</param>
		private SmppSme(BinaryReader reader)
		{
			// Field order is TON byte, NPI byte, then the null-terminated address; Write must keep
			// the same order or round trips break.
			TypeOfNumber = (SmppTypeOfNumber)reader.ReadByte();
			NumberingPlanIndicator = (SmppNumericPlanIndicator)reader.ReadByte();
			// The address is read as a C octet string, so reading stops at the terminating zero
			// byte.
			Address = reader.ReadCOctectString();
		}

		/// <summary>
		///   Initializes a new instance of <see cref="SmppSme" />.
		/// </summary>
		/// <param name="address">The source or destination address.</param>
		/// <param name="typeOfNumber">The Type of Number (TON) for the address.</param>
		/// <param name="numberingPlanIndicator">The Numbering Plan Indicator (NPI) for the address.</param>
		public SmppSme([NotEmpty] string address, SmppTypeOfNumber typeOfNumber, SmppNumericPlanIndicator numberingPlanIndicator)
		{
			Address = address;
			TypeOfNumber = typeOfNumber;
			NumberingPlanIndicator = numberingPlanIndicator;
		}

		/// <summary>
		///   Source or destination address.
		/// </summary>
		public string Address { get; }

		/// <summary>
		///   SME Numbering Plan Indicator (NPI).
		/// </summary>
		/// <remarks>
		///   This is used to identify the numbering plan associated with the address.
		/// </remarks>
		public SmppNumericPlanIndicator NumberingPlanIndicator { get; }

		/// <summary>
		///   SME Type of Number (TON).
		/// </summary>
		/// <remarks>
		///   This is used to identify the format of the address.
		/// </remarks>
		public SmppTypeOfNumber TypeOfNumber { get; }

		#region Overrides of ReferenceTypeValueObject

		public override bool Equals(object obj)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, obj);
		}

		public override int GetHashCode()
		{
			// Address may be null here, so it hashes as zero instead of throwing; the ordinal hash
			// matches the ordinal == used in EqualsMembers.
			return Equatable.CombineHashCodes(Address?.GetHashCodeOrdinal() ?? 0, NumberingPlanIndicator.GetHashCode(), TypeOfNumber.GetHashCode());
		}

		#endregion

		#region IBinaryWritable Members

		/// <summary>
		///   Writes the current instance to a <see cref="BinaryWriter" /> instance.
		/// </summary>
		/// <param name="writer">Stream.</param>
		public void Write([NotNull] BinaryWriter writer)
		{
			writer.Write((byte)TypeOfNumber);
			writer.Write((byte)NumberingPlanIndicator);
			// Writes the address followed by a terminating zero byte, mirroring ReadCOctectString
			// on the read side.
			writer.WriteCOctetString(Address);
		}

		#endregion

		#region Implementation of IEquatableWithMembers<SmppSme>

		public bool Equals(SmppSme other)
		{
			// ReSharper disable once InvokeAsExtensionMethod
			return Equatable.Equals(this, other);
		}

		public bool EqualsMembers([NotNull] SmppSme other)
		{
			// String == compares ordinally and case-sensitively, so addresses differing only in
			// case are not equal.
			return Address == other.Address && NumberingPlanIndicator == other.NumberingPlanIndicator && TypeOfNumber == other.TypeOfNumber;
		}

		#endregion
	}
}
