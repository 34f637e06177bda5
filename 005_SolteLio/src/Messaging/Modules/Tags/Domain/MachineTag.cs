namespace SolteLio.Messaging.Modules.Tags.Domain
{
    using System;
    using System.Globalization;

    using SolteLio.Messaging.Modules.Tags.Protocol;

    using PostSharp.Patterns.Contracts;

    /// <summary>   A machine tag is an immutable value class. </summary>
    /// <remarks>  
    ///     The supported subset of <a href="https://en.wikipedia.org/wiki/Tag_(metadata)#Machine_tags">machine
    ///         tags</a>.
    /// </remarks>
    public sealed class MachineTag : IEquatableEx<MachineTag>
    {
        private readonly string _name;
        private readonly string _ns;
        private readonly char _op;
        private readonly string _value;

        /// <summary>
        /// Only the value part of the XTag is passed, not its full text, so this parses "c" from
        /// "a:b=c" and throws.
        /// </summary>
        public MachineTag([NotNull] XTag tag) : this(tag.Value)
        {
        }

        /// <summary>
        /// The flags are fixed at construction and the type has no setters, which is what makes it
        /// immutable.
        /// </summary>
        public MachineTag([NotEmpty] string tag)
        {
            if (!TagParser.TryParseInto(tag, out _op, out _ns, out _name, out _value))
            {
                throw new ArgumentException("tag is not a valid machine tag", nameof(tag));
            }

            Tag = tag;
            // "true" and "false" are compared case-sensitively, so "TRUE" is neither.
            IsTrue = _value == "true";
            IsFalse = _value == "false";
            IsNot = _op == XTag.NotOperator;
            IsRequired = _op == XTag.RequiredOperator;
            IsWildcard = _value == XTag.WildcardValue;
        }

        /// <summary>
        /// The inputs are not revalidated, so callers must pass parts that already parse.
        /// </summary>
        public MachineTag(char op, [NotEmpty] string ns, [NotEmpty] string name, [NotNull] string value)
        {
            _op = op;
            _ns = ns;
            _name = name;
            _value = value;

            // A zero operator adds no prefix, so this gives "a:b=c" for no operator and "!a:b=c"
            // for NOT.
            Tag = (op == 0 ? string.Empty : op.ToString(CultureInfo.InvariantCulture)) + ns + ":" + name + "=" + value;

            IsTrue = _value == "true";
            IsFalse = _value == "false";
            IsNot = _op == XTag.NotOperator;
            IsRequired = _op == XTag.RequiredOperator;
            IsWildcard = _value == XTag.WildcardValue;
        }

        /// <summary>   Gets the full name ([Namespace]:[Name]). </summary>
        public string FullName => Namespace + ":" + Name;

        /// <summary>   Gets a value indicating whether this value is true or false. </summary>
        public bool IsBoolean => IsFalse || IsTrue;

        /// <summary>   Gets a value indicating whether this value is false. </summary>
        public bool IsFalse { get; }

        /// <summary>   Gets a value indicating whether the operator is the logical NOT operator. </summary>
        public bool IsNot { get; }

        /// <summary>   Gets a value indicating whether the operator is the required operator. </summary>
        public bool IsRequired { get; }

        /// <summary>   Gets a value indicating whether this value is true. </summary>
        public bool IsTrue { get; }

        /// <summary>   Gets a value indicating whether the value is the wildcard value. </summary>
        public bool IsWildcard { get; }

        /// <summary>   Gets the name. </summary>
        public string Name => _name;

        /// <summary>   Gets the namespace. </summary>
        public string Namespace => _ns;

        /// <summary>   Gets the operator. </summary>
        public char Operator => _op;

        /// <summary>   Gets the unmodified tag. </summary>
        public string Tag { get; }

        /// <summary>   Gets the value. </summary>
        public string Value => _value;

        /// <summary>   Returns a new value where the Operator is the null grouping operator. </summary>
        /// <returns>   A <see cref="MachineTag" />. </returns>
        public MachineTag AsGrouping()
        {
            // Grouping also clears the value, unlike NoOp, which keeps it.
            return new MachineTag(XTag.NullOperator, _ns, _name, XTag.WildcardValue);
        }

        /// <summary>   Returns a new value where the Operator is the logical NOT operator. </summary>
        /// <returns>   A <see cref="MachineTag" />. </returns>
        public MachineTag AsNot()
        {
            return new MachineTag(XTag.NotOperator, _ns, _name, _value);
        }

        /// <summary>   Returns a new value where the Operator is the required operator. </summary>
        /// <returns>   A <see cref="MachineTag" />. </returns>
        public MachineTag AsRequired()
        {
            return new MachineTag(XTag.RequiredOperator, _ns, _name, _value);
        }

        /// <summary>   Returns a new value where the value is the wildcard (matches any value) value. </summary>
        /// <returns>   A <see cref="MachineTag" />. </returns>
        public MachineTag AsWildcard()
        {
            return new MachineTag(_op, _ns, _name, XTag.WildcardValue);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode()
        {
            // The operator is left out of the hash while Equals may compare it; equal tags still
            // hash alike, and the parts are hashed with the same comparer that equality uses.
            return Equatable.CombineHashCodes(TagComparer.Instance.GetHashCode(_ns), TagComparer.Instance.GetHashCode(_name), TagComparer.Instance.GetHashCode(_value));
        }

        /// <summary>   Value is match. </summary>
        /// <param name="other">    The other tag. </param>
        /// <returns>   True if the value and all of the optional value accessors match. </returns>
        public bool IsMatch([NotNull] MachineTag other)
        {
            // When the core parts match, the tags agree only if both have the same negation; when
            // they don't, a single negation makes the result true. So "!a:b=x" matches "a:b=y".
            return IsMatchCore(other) ? IsNot == other.IsNot : IsNot != other.IsNot;
        }

        private bool IsMatchCore(MachineTag other)
        {
            // Compare namespace
            if (!TagComparer.Instance.Equals(_ns, other.Namespace))
            {
                return false;
            }

            // Compare name
            if (!TagComparer.Instance.Equals(_name, other.Name))
            {
                return false;
            }

            // Compare values
            if (other.Value != XTag.WildcardValue && _value != XTag.WildcardValue &&
                !StringComparer.Ordinal.Equals(_value, other.Value))
            {
                return false;
            }

            return true;
        }

        /// <summary>   Query if this tag pays attention to the other tag. </summary>
        /// <param name="other">  The other tag. </param>
        /// <returns>   True if relevant, false if not. </returns>
        public bool IsRelevant([NotNull] MachineTag other)
        {
            // Compare namespace
            if (!TagComparer.Instance.Equals(_ns, other.Namespace))
            {
                return false;
            }

            // Compare name
            if (!TagComparer.Instance.Equals(_name, other.Name))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Convenience function that changes the operator to the null grouping operator, keeping the value.
        /// </summary>
        /// <returns>   A <see cref="MachineTag" />. </returns>
        public MachineTag NoOp()
        {
            return new MachineTag(XTag.NullOperator, _ns, _name, _value);
        }

        public bool Equals(MachineTag other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] MachineTag other)
        {
            // The operator is compared exactly, and the other parts case-insensitively.
            return _op == other._op && TagComparer.Instance.Equals(_ns, other._ns) &&
                   TagComparer.Instance.Equals(_name, other._name) &&
                   TagComparer.Instance.Equals(_value, other._value);
        }

        public static bool operator ==(MachineTag left, MachineTag right)
        {
            return Equatable.Equals(left, right);
        }

        public static bool operator !=(MachineTag left, MachineTag right)
        {
            return !(left == right);
        }

        public static bool TryParse(string tag, out MachineTag value)
        {
            // A failed parse yields null, not an exception.
            if (TagParser.TryParseInto(tag, out var op, out var ns, out var name, out var aValue))
            {
                value = new MachineTag(op, ns, name, aValue);
                return true;
            }

            value = null;
            return false;
        }
    }
}
