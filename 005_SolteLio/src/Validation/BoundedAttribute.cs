/*
 * Range check for numeric and char locations, configured by two long bounds and a Bounding mode.
 * Every integer-like overload widens to long and every floating overload widens to double, so only
 * the long and double methods hold the switch. Nullable overloads treat null as valid and forward
 * the value otherwise. Each mode is tested through a Comparer extension, and a failure yields an
 * ArgumentOutOfRangeException carrying the rejected value. Returning null tells the weaver the
 * value passed.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using SolteLio.Collections.Generic;
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using PostSharp.Reflection;
using SolteLio.Validation;

#endregion

namespace SolteLio
{
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[DebuggerStepThrough]
	[NotNull]
	[MeansImplicitUse]
	public sealed class BoundedAttribute : ArgumentValidatorAttribute,
		ILocationValidationAspect<sbyte>, ILocationValidationAspect<short>,
		ILocationValidationAspect<int>, ILocationValidationAspect<long>,
		ILocationValidationAspect<float>, ILocationValidationAspect<double>,
		ILocationValidationAspect<char>, ILocationValidationAspect<sbyte?>, ILocationValidationAspect<short?>,
		ILocationValidationAspect<int?>, ILocationValidationAspect<long?>,
		ILocationValidationAspect<float?>, ILocationValidationAspect<double?>
	{
		/// <summary>
		/// The two-argument form selects InsideInclusive, with min as Value1 and max as Value2.
		/// </summary>
		public BoundedAttribute(long min, long max)
		{
			this.Value1 = min;
			this.Value2 = max;
			this.Bounding = Bounding.InsideInclusive;
		}

		/// <summary>
		/// Value1 and Value2 are stored as given; nothing here orders them or checks that Value1 is
		/// not above Value2.
		/// </summary>
		public BoundedAttribute(long value1, long value2, Bounding bounding)
		{
			this.Value1 = value1;
			this.Value2 = value2;
			this.Bounding = bounding;
		}

		public Bounding Bounding { get; }

		public long Value1 { get; }

		public long Value2 { get; }

		/// <summary>
		/// A char is compared by its UTF-16 code unit, so 'A' is checked as 65 against the bounds.
		/// </summary>
		public Exception ValidateValue(char value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long) value, locationName, locationKind, context);

		public Exception ValidateValue(Nullable<double> value, string locationName, LocationKind locationKind,
			LocationValidationContext context)
		{
			// A null double? is accepted; only a present value goes on to the double check.
			if (value.HasValue)
			{
				return this.ValidateValue(value.Value, locationName, locationKind, context);
			}

			return null;
		}

		/// <summary>
		/// The long bounds are converted to double for these comparisons, so a value of 2.5 with
		/// bounds 1 and 10 is compared as 2.5 against 1.0 and 10.0.
		/// </summary>
		public Exception ValidateValue(double value, string locationName, LocationKind locationKind,
			LocationValidationContext context)
		{
			// A Bounding value matching none of the cases skips the switch, and the value is
			// accepted.
			switch (this.Bounding)
			{
				case Bounding.InsideInclusive:
					if (!Comparer<double>.Default.IsInsideInclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.InsideExclusive:
					if (!Comparer<double>.Default.IsInsideExclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.OutsideInclusive:
					if (!Comparer<double>.Default.IsOutsideInclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.OutsideExclusive:
					if (!Comparer<double>.Default.IsOutsideExclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;
			}

			return null;
		}

		/// <summary>
		/// Casting float? to double? keeps null as null, so the nullable double overload still
		/// accepts it.
		/// </summary>
		public Exception ValidateValue(Nullable<float> value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((double?) value, locationName, locationKind,
			context);

		/// <summary>
		/// Widening float to double keeps the float's binary value: 0.1f becomes about 0.100000001
		/// as a double.
		/// </summary>
		public Exception ValidateValue(float value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((double) value, locationName, locationKind,
			context);

		/// <summary>
		/// An int? of null stays null after the cast to long?, and a value such as 7 reaches the
		/// long check as 7L.
		/// </summary>
		public Exception ValidateValue(Nullable<int> value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long?) value, locationName, locationKind,
			context);

		public Exception ValidateValue(int value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long) value, locationName, locationKind, context);

		public Exception ValidateValue(Nullable<long> value, string locationName, LocationKind locationKind,
			LocationValidationContext context)
		{
			// Null passes without reaching the bounds check, matching the double? overload.
			if (value.HasValue)
			{
				return this.ValidateValue(value.Value, locationName, locationKind, context);
			}

			return null;
		}

		/// <summary>
		/// Integer comparisons stay in long, so bounds near long's limits are compared exactly
		/// rather than through double.
		/// </summary>
		public Exception ValidateValue(long value, string locationName, LocationKind locationKind,
			LocationValidationContext context)
		{
			switch (this.Bounding)
			{
				case Bounding.InsideInclusive:
					if (!Comparer<long>.Default.IsInsideInclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.InsideExclusive:
					if (!Comparer<long>.Default.IsInsideExclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.OutsideInclusive:
					if (!Comparer<long>.Default.IsOutsideInclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;

				case Bounding.OutsideExclusive:
					if (!Comparer<long>.Default.IsOutsideExclusiveBounds(value, this.Value1, this.Value2))
					{
						return this.CreateArgumentOutOfRangeException(value, locationName, locationKind);
					}

					break;
			}

			return null;
		}

		/// <summary>
		/// The sbyte and short overloads follow the same route: a cast to long? or long, then the
		/// shared check. For example, -3 as an sbyte is checked as -3L.
		/// </summary>
		public Exception ValidateValue(Nullable<sbyte> value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long?) value, locationName, locationKind,
			context);

		public Exception ValidateValue(sbyte value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long) value, locationName, locationKind, context);

		public Exception ValidateValue(Nullable<short> value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long?) value, locationName, locationKind,
			context);

		public Exception ValidateValue(short value, string locationName, LocationKind locationKind,
			LocationValidationContext context) => this.ValidateValue((long) value, locationName, locationKind, context);
	}
}
