using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using SolteLio.Messaging.Storage;
using SolteLio.Xml.Linq;

using Newtonsoft.Json;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Defines a strongly-typed <see cref="XFragment"/> subclass.
	/// </summary>
	/// <typeparam name="T">A directly inheriting subclass of this class.</typeparam>
	public abstract class XFragment<T> : XFragment, IEquatableEx<T>, IEquatable<T>, IDeepCloneable<T>, IXStorable
		where T : XFragment<T>, new()
	{
		/// <summary>
		/// Gets the element equality comparer being used in the underlying XML structure of this instance.
		/// </summary>
		public new static readonly IEqualityComparer<T> EqualityComparer = new DeepFragmentEqualityComparer();

		/// <summary>
		/// Checks if two <see cref="XFragment{T}"/> instances are equal.
		/// </summary>
		/// <param name="left">An <see cref="XFragment{T}"/> instance to be tested for equality with <paramref name="right"/>.</param>
		/// <param name="right">An <see cref="XFragment{T}"/> instance to be tested for equality with <paramref name="left"/>.</param>
		/// <returns><see langword="true"/> if the two instances are equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(XFragment<T> left, XFragment<T> right) => Equatable.Equals<T>((T)left, (T)right);

		/// <summary>
		/// Checks the two <see cref="XFragment{T}"/> instances are not equal.
		/// </summary>
		/// <param name="left">An <see cref="XFragment{T}"/> instance to be tested for inequality with <paramref name="right"/>.</param>
		/// <param name="right">An <see cref="XFragment{T}"/> instance to be tested for inequality with <paramref name="left"/>.</param>
		/// <returns><see langword="true"/> if the two instances are unequal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(XFragment<T> left, XFragment<T> right) => !(left == right);

		/// <summary>
		/// Gets the <see cref="XBuilder{T}"/> being used to build <see langword="this"/> subclass.
		/// </summary>
		public new static XBuilder<T> Build => XBuilder<T>.Instance;

		/// <summary>
		/// Gets the static prototype instance of this subclass.
		/// </summary>
		public new static T Prototype { get; }

		/// <summary>
		/// Casts an <see cref="XElement"/> instance to the <see cref="XFragment{T}"/> instance structured within.
		/// </summary>
		/// <param name="element">An <see cref="XElement"/> instance from which to cast.</param>
		/// <returns>A <see cref="XFragment{T}"/> instance.</returns>
		/// <exception cref="XmlNameException">If <paramref name="element"/> is not fragment-compatible.</exception>
		public new static T Cast(XElement element) => Cast<T>(element, XFragmentInfo<T>.XName);

		/// <summary>
		/// Parses a string into the <see cref="XFragment"/> structured within.
		/// </summary>
		/// <param name="text">A <see cref="string"/> instance from which to parse.</param>
		/// <returns>A <see cref="XFragment{T}"/> instance.</returns>
		/// <exception cref="XmlNameException">If the <see cref="XElement.Parse(string)"/> produces a non-fragment-compatible element.</exception>
		public static T Parse(string text) => Cast(XElement.Parse(text));

		/// <summary>
		/// Protected constructor that initializes a new <see cref="XFragment{T}"/> instance with the XName defined in the descendant class itself.
		/// </summary>
		protected XFragment() : base(XFragmentInfo<T>.XName)
		{
		}

		/// <summary>
		/// Gets the qualified name of the XML fragment associated with <see langword="this"/>.
		/// </summary>
		[JsonProperty("xmlname")] public string XmlName => GetXName<T>().ToString();

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
		public override bool Equals(object obj) => Equatable.Equals<T>((T)this, obj);

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="object"/>.</returns>
		public override int GetHashCode() => EqualityComparer.GetHashCode((T)this);

		/// <summary>
		/// Sets the value of a single-element element in the <see cref="Message"/>.
		/// </summary>
		/// <typeparam name="T1">The type of value to set.</typeparam>
		/// <param name="value">The value to set.</param>
		public sealed override void Set<T1>(T1 value)
		{
			// When the kind declares an element order, the value is written through the ordered
			// overload so the new child lands in its declared position; without it the base class
			// places the element by its own rule and the schema order can break.
			if (XFragmentInfo<T>.HasElementOrder)
				Set<T1>(XFragmentInfo<T>.ElementOrder, value);
			else
				base.Set<T1>(value);
		}
		/// <summary>
		/// Sets the values of a multi-element element that has a pre-assigned position in the element sequence.
		/// </summary>
		/// <typeparam name="T1">The type of values to set.</typeparam>
		/// <param name="value">The values to set.</param>
		protected sealed override void Set<T1>(IEnumerable<T1> value)
		{
			// The same ordering rule applies to multi-element groups: with a declared order, the
			// whole group is placed at its assigned position in the sequence rather than where the
			// base class would put it.
			if (XFragmentInfo<T>.HasElementOrder)
				Set<T1>(XFragmentInfo<T>.ElementOrder, value);
			else
				base.Set<T1>(value);
		}
		/// <summary>
		/// Updates the values of a name-specific group of elements in the <see cref="Message"/>.
		/// </summary>
		/// <typeparam name="T1">The type of values being set.</typeparam>
		/// <param name="name">The name of the elements being updated.</param>
		/// <param name="value">The values to replace the existing elements of the group.</param>
		protected sealed override void Set<T1>([NotNull]XName name, IEnumerable<T1> value)
		{
			// Named group updates follow the declared order too, so the replacement elements for
			// this name sit between the neighbours the order lists before and after it.
			if (XFragmentInfo<T>.HasElementOrder)
				Set<T1>(XFragmentInfo<T>.ElementOrder, name, value);
			else
				base.Set<T1>(name, value);
		}
		/// <summary>
		/// Updates the values of a name-specific group of elements in the <see cref="Message"/>.
		/// </summary>
		/// <param name="name">The name of the elements being updated.</param>
		/// <param name="elements">The elements used to replace the existing elements of the group.</param>
		protected sealed override void Set([NotNull]XName name, [NotNull]params XElement[] elements)
		{
			// The params array is handed on unchanged; the ordered path decides where the named
			// group goes, and the base path is used only for kinds with no declared order.
			if (XFragmentInfo<T>.HasElementOrder)
				Set(XFragmentInfo<T>.ElementOrder, name, elements);
			else
				base.Set(name, elements);
		}
		/// <summary>
		/// Updates the values of a name-specific group of elements in the <see cref="Message"/>.
		/// </summary>
		/// <param name="name">The name of the elements being updated.</param>
		/// <param name="elements">The elements used to replace the existing elements of the group.</param>
		protected sealed override void Set([NotNull]XName name, IEnumerable<XElement> elements)
		{
			// This overload must make the same choice as the params overload, otherwise the same
			// update could put elements in different places depending on which overload a caller
			// picks.
			if (XFragmentInfo<T>.HasElementOrder)
				Set(XFragmentInfo<T>.ElementOrder, name, elements);
			else
				base.Set(name, elements);
		}
		/// <summary>
		/// Sets the value of a single-element element in the <see cref="Message"/>.
		/// </summary>
		/// <typeparam name="T1">The type of value being set.</typeparam>
		/// <param name="name">The name of the element to set.</param>
		/// <param name="value">The value to set.</param>
		protected sealed override void SetElem<T1>([NotNull]XName name, T1 value)
		{
			// A single named element is routed to the ordered group setter when an order exists,
			// so single and multi-element writes share one placement rule.
			if (XFragmentInfo<T>.HasElementOrder)
				Set<T1>(XFragmentInfo<T>.ElementOrder, name, value);
			else
				base.SetElem<T1>(name, value);
		}

		#region IXStorable

		/// <summary>
		/// Duplicates the <see cref="XFragment"/> and all its underlying data. 
		/// </summary>
		/// <returns>A duplicate <see cref="XFragment"/> instance.</returns>
		public virtual new T DeepClone() => Create<T>(Element.DeepClone());

		#endregion

		#region IEquatable<T>

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
		public virtual new bool Equals(T other) => Equatable.Equals<T>((T)this, other);

		/// <summary>
		/// Indicates whether the members of the current object are equal to the members of another object of the same type.
		/// </summary>
		/// <param name="other">An object whose members are to be compared with the members of these objects.</param>
		/// <returns>true if the members of the current object are equal to the members of the <paramref name="other"/> parameter; otherwise, false.</returns>
		public virtual bool EqualsMembers([NotNull]T other) => EqualityComparer.Equals((T)this, other);

		#endregion

		private class DeepFragmentEqualityComparer : IEqualityComparer<T>
		{
			/// <summary>
			/// Two fragments are equal only when their whole XML elements are equal under the
			/// shared element comparer; a null fragment passes a null element, so two nulls compare
			/// as the element comparer treats two null elements.
			/// </summary>
			public bool Equals(T x, T y) => XFragment.ElementEqualityComparer.Equals(x?.Element, y?.Element);

			/// <summary>
			/// The hash comes from the same element comparer used by Equals, so fragments with
			/// equal XML always hash alike; keep both methods on one comparer or hashed collections
			/// will lose entries.
			/// </summary>
			public int GetHashCode([NotNull]T obj) => XFragment.ElementEqualityComparer.GetHashCode(obj.Element);
		}
	}
}
