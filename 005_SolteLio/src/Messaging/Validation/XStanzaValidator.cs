/*
 * Checks values read from stanzas and turns each failed check into an XStanzaErrorException that
 * carries the caller's XStanzaError, a path expression naming the checked element and a
 * description. Checks on a ready value go through the internal IsValid, which only applies a
 * predicate. Checks on a delegate go through Evaluate, which also runs the delegate and reports
 * ArgumentException, FormatException and OverflowException raised while reading the value as the
 * same error. Each successful check returns the value it checked, so callers can validate and
 * assign in one expression. The class has no fields, so its instance methods share no state.
 */
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Validation;
using PostSharp.Patterns.Contracts;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.Messaging.Validation
{
  public class XStanzaValidator
  {
    /// <summary>
    /// Always-true predicate, used when only an exception from the delegate should count as a
    /// failure.
    /// </summary>
    static bool Accept<T>(T value) => true;

    static T Evaluate<T>(Func<T> expression, XStanzaError error, Expression<Func<T>> pathExpression, string description)
    {
      return Evaluate(expression, Accept, error, pathExpression, description);
    }

    /// <summary>
    /// Both the delegate call and the predicate run inside the try, so an exception thrown while
    /// enumerating or parsing inside the predicate is also reported with the caller's error. Any
    /// exception type other than the three caught ones propagates unchanged.
    /// </summary>
    static T Evaluate<T>(Func<T> expression, Func<T, bool> validator, XStanzaError error, Expression<Func<T>> pathExpression, string description)
    {
      try
      {
        var value = expression();
        if (validator(value) == false)
          throw new XStanzaErrorException(error.WithDescription(pathExpression, description));
        return value;
      }
      catch (ArgumentException e) { throw new XStanzaErrorException(error.WithDescription(pathExpression, description), null, e); }
      catch (FormatException e) { throw new XStanzaErrorException(error.WithDescription(pathExpression, description), null, e); }
      catch (OverflowException e) { throw new XStanzaErrorException(error.WithDescription(pathExpression, description), null, e); }
    }

    /// <summary>
    /// Non-generic, so the compiler picks it over the generic overload whenever a Func&lt;XId&gt;
    /// and a validator are passed. A parse failure is reported as XStanzaErrors.IdMalformed, and
    /// only a well-formed id that fails the predicate is reported with the caller's error.
    /// </summary>
    static XId Evaluate(Func<XId> expression, Func<XId, bool> validator, XStanzaError error, Expression<Func<XId>> pathExpression, string description)
    {
      var value = Evaluate(expression, XStanzaErrors.IdMalformed, pathExpression, description);
      if (validator(value) == false)
        throw new XStanzaErrorException(error.WithDescription(pathExpression, description));
      return value;
    }

    /// <summary>
    /// Unlike Evaluate, nothing is caught here, so an exception thrown by the predicate itself is
    /// not converted.
    /// </summary>
    internal static T IsValid<T>(T value, [NotNull] Func<T, bool> validator, [NotNull] XStanzaError error, [NotNull] Expression<Func<T>> pathExpression, [NotEmpty] string description)
    {
      if (validator(value) == false)
        throw new XStanzaErrorException(error.WithDescription(pathExpression, description));
      return value;
    }

    public IEnumerable<T> IsEmpty<T>([ValidatedNotNull] Func<IEnumerable<T>> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression)
    {
      // Only a non-null, empty sequence passes; null fails as well as a sequence with items.
      return Evaluate(value, x => x != null ? x.IsEmpty() : false, error, pathExpression, "Must not be present.");
    }

    public IEnumerable<T> IsEmpty<T>([ValidatedNotNull] IEnumerable<T> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression)
    {
      return IsValid(value, x => x != null ? x.IsEmpty() : false, error, pathExpression, "Must not be present.");
    }

    public string IsEqualTo([ValidatedNotNull] string value, string referenceValue, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      // Uses ordinal string equality, so a null value passes only when referenceValue is also
      // null.
      return IsValid(value, x => x == referenceValue, error, pathExpression, Culture.Invariant($"Must have the value '{referenceValue}'"));
    }

    public XQuery IsGet([NotNull] XQuery value, [NotNull] XStanzaError error)
    {
      // The path expression on the prototype's Type property points the error at the query's type
      // attribute rather than at a caller-supplied path.
      if (value.IsGet == false)
        throw new XStanzaErrorException(error.WithDescription(() => XQuery.Prototype.Type, $"Must have the value 'get'."));
      return value;
    }

    public XQuery IsGetOrSet([NotNull] XQuery value, [NotNull] XStanzaError error)
    {
      if (value.IsGetOrSet == false)
        throw new XStanzaErrorException(error.WithDescription(() => XQuery.Prototype.Type, $"Must have the value 'get' or 'set'."));
      return value;
    }

    public XMessage IsMessage([NotNull] XStanza value, [NotNull] XStanzaError error)
    {
      // The cast is reached only after IsMessage has confirmed the stanza kind; the error carries
      // a description but no path.
      if (value.IsMessage == false)
        throw new XStanzaErrorException(error.WithDescription($"Must be a 'message' stanza."));
      return (XMessage)value;
    }

    public IEnumerable<T> IsNotEmpty<T>([ValidatedNotNull] Func<IEnumerable<T>> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression)
    {
      // Any() reads the sequence inside the validator, and the caller reads it again from the
      // returned value, so a lazily built sequence is evaluated twice.
      return Evaluate(value, x => x != null ? x.Any() : false, error, pathExpression, "Must be present and have a valid value.");
    }

    public IEnumerable<T> IsNotEmpty<T>([ValidatedNotNull] IEnumerable<T> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression) where T : XFragment
    {
      return IsValid(value, x => x != null ? x.Any() : false, error, pathExpression, "Must be present.");
    }

    public IEnumerable<string> IsNotEmpty([ValidatedNotNull] IEnumerable<string> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<string>>> pathExpression)
    {
      return IsValid(value, x => x != null ? x.Any() : false, error, pathExpression, "Must be present.");
    }

    public string IsNotEmpty([ValidatedNotNull] string value, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      // An empty string fails as well as null.
      return IsValid(value, x => string.IsNullOrEmpty(x) == false, error, pathExpression, "Must be present and not empty.");
    }

    public IEnumerable<T> IsNotNull<T>([ValidatedNotNull] IEnumerable<T> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression)
    {
      return IsValid(value, x => x != null, error, pathExpression, "Must be present and have a valid value.");
    }

    public string IsNotNull([ValidatedNotNull] string value, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      return IsValid(value, x => x != null, error, pathExpression, "Must be present.");
    }

    public T IsNotNull<T>([ValidatedNotNull] T value, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression) where T : XFragment
    {
      return IsValid(value, x => x != null, error, pathExpression, "Must be present and have a valid value.");
    }

    public T IsNotNull<T>(Func<T> expression, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression) where T : class
    {
      // The delegate runs once, and its result is both checked and returned.
      return Evaluate(expression, x => x != null, error, pathExpression, "Must be present and have a valid value.");
    }

    public T IsNotNull<T>([NotNull] Func<T?> expression, [NotNull] XStanzaError error, Expression<Func<T?>> pathExpression) where T : struct
    {
      // Value cannot throw here because the predicate has already required HasValue.
      return Evaluate(expression, x => x.HasValue, error, pathExpression, "Must be present and have a valid value.").Value;
    }

    public XId IsNotNull([NotNull] Func<XId> expression, [NotNull] XStanzaError error, [NotNull] Expression<Func<XId>> pathExpression)
    {
      // Resolves to the non-generic XId Evaluate, so a malformed id is reported as IdMalformed
      // rather than with the caller's error.
      return Evaluate(expression, x => x != null, error, pathExpression, "Must be present and have a valid value.");
    }

    public void IsNull<T>(IEnumerable<T> value, [NotNull] XStanzaError error, Expression<Func<IEnumerable<T>>> pathExpression)
    {
      // Only null passes, so a present but empty sequence fails.
      IsValid(value, x => x == null, error, pathExpression, "Must not be present.");
    }

    public T IsNull<T>(Func<T> expression, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression) where T : class
    {
      // On success the returned value is always null.
      return Evaluate(expression, x => x == null, error, pathExpression, "Must not be present.");
    }

    public void IsNull<T>([NotNull] Func<T?> expression, [NotNull] XStanzaError error, Expression<Func<T?>> pathExpression) where T : struct
    {
      Evaluate(expression, x => x.HasValue == false, error, pathExpression, "Must not be present.");
    }

    public void IsNull(string value, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      // Treats an empty string as absent, the same rule as IsNullOrEmpty below, but returns
      // nothing.
      IsValid(value, string.IsNullOrEmpty, error, pathExpression, "Must not be present.");
    }

    public void IsNull<T>(T value, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression) where T : XFragment
    {
      IsValid(value, x => x == null, error, pathExpression, "Must not be present.");
    }

    public string IsNullOrEmpty(string value, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      return IsValid(value, string.IsNullOrEmpty, error, pathExpression, "Must not be present.");
    }

    public string IsOneOf([ValidatedNotNull] string value, [NotEmpty] IEnumerable<string> options, [NotNull] XStanzaError error, Expression<Func<string>> pathExpression)
    {
      // A null value fails unless options contains null. With options "a" and "b", the description
      // reads "Must be present and be one of: a, b."
      return IsValid(value, x => options.Contains(value), error, pathExpression, $"Must be present and be one of: {string.Join(", ", options)}.");
    }

    public XQuery IsQuery([NotNull] XStanza value, [NotNull] XStanzaError error)
    {
      // An 'iq' stanza is the query kind, so the cast to XQuery follows the check.
      if (value.IsQuery == false)
        throw new XStanzaErrorException(error.WithDescription($"Must be a 'iq' stanza."));
      return (XQuery)value;
    }

    public XQuery IsRequest([NotNull] XQuery value, [NotNull] XStanzaError error)
    {
      // Besides the type, the request element must be present; the error still points at the type
      // attribute.
      if (value.IsRequest == false)
        throw new XStanzaErrorException(error.WithDescription(() => XQuery.Prototype.Type, $"Must have the value 'get' or 'set' and a request element must be present."));
      return value;
    }

    public XQuery IsResponse([NotNull] XQuery value, [NotNull] XStanzaError error)
    {
      // Passes only for type 'result' with a response element present.
      if (value.IsResponse == false)
        throw new XStanzaErrorException(error.WithDescription(() => XQuery.Prototype.Type, $"Must have the value 'result' and a response element must be present."));
      return value;
    }

    public XQuery IsSet([NotNull] XQuery value, [NotNull] XStanzaError error)
    {
      if (value.IsSet == false)
        throw new XStanzaErrorException(error.WithDescription(() => XQuery.Prototype.Type, $"Must have the value 'set'."));
      return value;
    }

    public XDataForm IsValid([NotNull] XDataForm form, [ValidatedNotNull][NotNull] XDataForm submit, [NotNull] XStanzaError error, [NotNull] Expression<Func<XDataForm>> pathExpression)
    {
      try
      {
        // XValidate.DataForm.IsValid signals failure through XInvalidDataException. Its message
        // becomes the description, and an empty message falls back to a generic one. The submitted
        // form is returned, not the reference form.
        XValidate.DataForm.IsValid(form, submit);
      }
      catch (XInvalidDataException e)
      {
        if (string.IsNullOrEmpty(e.Message))
          throw new XStanzaErrorException(error.WithDescription(pathExpression, $"Must contain valid field values."), null, e);
        else throw new XStanzaErrorException(error.WithDescription(pathExpression, e.Message), null, e);
      }
      return submit;
    }

    public XDataForm IsValid([NotNull] XDataForm form, [ValidatedNotNull][NotNull] XDataForm submit, bool validateFormType, bool validateExtraFields, [NotNull] XStanzaError error, [NotNull] Expression<Func<XDataForm>> pathExpression)
    {
      try
      {
        // The two flags are passed straight through and choose whether the form type and any extra
        // fields are also checked.
        XValidate.DataForm.IsValid(form, submit, validateFormType, validateExtraFields);
      }
      catch (XInvalidDataException e)
      {
        if (string.IsNullOrEmpty(e.Message))
          throw new XStanzaErrorException(error.WithDescription(pathExpression, $"Must contain valid field values."), null, e);
        else throw new XStanzaErrorException(error.WithDescription(pathExpression, e.Message), null, e);
      }
      return submit;
    }

    public XId IsValid([NotNull] Func<XId> expression, [NotNull] XStanzaError error, [NotNull] Expression<Func<XId>> pathExpression, [NotEmpty] string description)
    {
      // With no validator this resolves to the generic Evaluate, so a parse failure is reported
      // with the caller's error, not IdMalformed.
      return Evaluate(expression, error, pathExpression, description);
    }

    public XId IsValid([NotNull] Func<XId> expression, [NotNull] Func<XId, bool> validator, [NotNull] XStanzaError error, [NotNull] Expression<Func<XId>> pathExpression, [NotEmpty] string description)
    {
      // With a validator this resolves to the XId Evaluate: parse failures become IdMalformed, and
      // predicate failures use the caller's error.
      return Evaluate(expression, validator, error, pathExpression, description);
    }

    public T IsValid<T>([NotNull] Func<T> expression, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression, [NotEmpty] string description)
    {
      // Only exceptions from the delegate cause failure; any value it returns, including null,
      // passes.
      return Evaluate(expression, error, pathExpression, description);
    }

    public T IsValid<T>([NotNull] Func<T> expression, [NotNull] Func<T, bool> validator, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression, [NotEmpty] string description)
    {
      return Evaluate(expression, validator, error, pathExpression, description);
    }

    public T IsValid<T>([NotNull] Func<T> expression, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression)
    {
      // Same as the overload above, but with a fixed description.
      return Evaluate(expression, error, pathExpression, "Must not be present, or, must have a valid value.");
    }

    public T IsValid<T>([NotNull] Func<T> expression, [NotNull] Func<T, bool> validator, [NotNull] XStanzaError error, Expression<Func<T>> pathExpression)
    {
      // Fails if the delegate throws one of the converted exception types or if the predicate
      // rejects its result.
      return Evaluate(expression, validator, error, pathExpression, "Must not be present, or, must have a valid value.");
    }
  }
}
