/*
 * Checks method arguments and hands each one back unchanged, so a check can sit inline in an
 * assignment or expression. One group runs an object's own ArgumentValidate(context), for one
 * value or for every item of a sequence, and rethrows its argument exceptions under a parameter
 * name prefixed with the caller's name. A second group rejects a null XId, then rejects one whose
 * shape flag (IsAccount, IsBare and so on) is false. CastEx turns an XML element into a fragment
 * type and reports XML errors as argument errors.
 */
namespace SolteLio.Messaging
{
    using System;
    using SolteLio.Linq;
    using System.Collections.Generic;
    using SolteLio.Validation;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these methods, so stepping into a check
    /// lands back in the caller.
    /// </summary>
    [DebuggerStepThrough]
    public static class ArgumentValidatorExtensions
    {
        /// <summary>
        /// The sequence is null-checked first. Each item is then checked in order through the
        /// single-value overload, so the first failing item stops the walk, and a null item fails
        /// its null check under the sequence's name. The same sequence object is returned, so a
        /// lazy sequence is enumerated again by whoever reads the result.
        /// </summary>
        public static IEnumerable<T> IsValid<T>(this ArgumentValidator validator, string context, string name,
            [ValidatedNotNull] IEnumerable<T> value) where T : class, IXArgumentValidate
        {
            Validate.Argument.IsNotNull(name, value);

            value.ForEach(x => IsValid(Validate.Argument, context, name, x));
            return value;
        }

        public static T IsValid<T>(this ArgumentValidator validator, string context, string name,
            [ValidatedNotNull] T value) where T : class, IXArgumentValidate
        {
            Validate.Argument.IsNotNull(name, value);

            try
            {
                value.ArgumentValidate(context);
            }
            catch (ArgumentNullException ex)
            {
                // Only an exception of exactly this type is rewritten. A subclass is rethrown with
                // throw, which keeps its stack trace and does not fall into the later catch
                // clauses. These two catches must stay ahead of the ArgumentException one, since
                // both types derive from it.
                if (ex.GetType() != typeof(ArgumentNullException))
                    throw;
                // Example: name "order" and ParamName "Id" give "order.Id", and a null ParamName
                // leaves "order.". The message is cut with Before at Environment.NewLine, so any
                // text after the first line break is dropped.
                throw new ArgumentNullException(name + "." + ex.ParamName,
                    ex.Message.Before(Environment.NewLine, StringComparison.Ordinal));
            }
            catch (ArgumentOutOfRangeException ex)
            {
                if (ex.GetType() != typeof(ArgumentOutOfRangeException))
                    throw;
                throw new ArgumentOutOfRangeException(name + "." + ex.ParamName,
                    ex.Message.Before(Environment.NewLine, StringComparison.Ordinal));
            }
            catch (ArgumentException ex)
            {
                if (ex.GetType() != typeof(ArgumentException))
                    throw;
                // ArgumentException takes the message first and the parameter name second, the
                // reverse of the two constructors above.
                throw new ArgumentException(ex.Message.Before(Environment.NewLine, StringComparison.Ordinal),
                    name + "." + ex.ParamName);
            }

            return value;
        }

        /// <summary>
        /// A null value comes back as null without running any check; any other value must pass
        /// IsValid.
        /// </summary>
        public static T IsValidOrNull<T>(this ArgumentValidator validator, string context, string name,
            T value) where T : class, IXArgumentValidate
        {
            return value == null ? null : IsValid(Validate.Argument, context, name, value);
        }

        /// <summary>
        /// Each XId check below has the same shape: a null check first, so the flag is never read
        /// on null, then one flag test. The thrown ArgumentException carries a message but no
        /// parameter name. With name "to", this message is built from "to must have a LocalPart.",
        /// since nameof yields the bare member name.
        /// </summary>
        public static XId IsAccount(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsAccount)
                throw new ArgumentException(Culture.Current($"{name} must have a {nameof(value.LocalPart)}."));
            return value;
        }

        public static XId IsBare(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsBare)
                throw new ArgumentException(Culture.Current($"{name} must not have a {nameof(value.ResourcePart)}."));
            return value;
        }

        public static XId IsBareAccount(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsBareAccount)
                throw new ArgumentException(Culture.Current($"{name} must have a {nameof(value.LocalPart)}, but not a {nameof(value.ResourcePart)}."));
            return value;
        }

        public static XId IsBareServer(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsBareServer)
                throw new ArgumentException(Culture.Current($"{name} must not have a {nameof(value.LocalPart)} or a {nameof(value.ResourcePart)}."));
            return value;
        }

        public static XId IsFull(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsFull)
                throw new ArgumentException(Culture.Current($"{name} must have a {nameof(value.ResourcePart)}."));
            return value;
        }

        public static XId IsFullAccount(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsFullAccount)
                throw new ArgumentException(Culture.Current($"{name} must have a {nameof(value.LocalPart)} and a {nameof(value.ResourcePart)}."));
            return value;
        }

        public static XId IsFullServer(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsFullServer)
                throw new ArgumentException(Culture.Current($"{name} must have a {nameof(value.ResourcePart)}, but not a {nameof(value.LocalPart)}."));
            return value;
        }

        public static XId IsServer(this ArgumentValidator validator, string name, [ValidatedNotNull] XId value)
        {
            Validate.Argument.IsNotNull(name, value);
            if (!value.IsServer)
                throw new ArgumentException(Culture.Current($"{name} must not have a {nameof(value.LocalPart)}."));
            return value;
        }

        /// <summary>
        /// Casts the element to the fragment it holds; an element of another name is refused as an
        /// invalid argument rather than read as an empty fragment.
        /// </summary>
        public static T CastEx<T>(this ArgumentValidator validator, [ValidatedNotNull] System.Xml.Linq.XElement value,
            string name) where T : XFragment, new()
        {
            Validate.Argument.IsNotNull(name, value);
            try
            {
                return XFragment.Cast<T>(value);
            }
            catch (System.Xml.XmlException ex)
            {
                // Only an XmlException from the cast is converted, with the original kept as the
                // inner exception; any other exception passes through unchanged.
                throw ArgumentValidator.CreateArgumentException(ex.Message, name, ex);
            }
        }
    }
}
