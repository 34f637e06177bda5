using System;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using SolteLio.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Validation
{
    /// <summary>
    /// Encapsulates data form validation methods.
    /// </summary>
    public class XDataFormValidator
    {
        /// <summary>
        /// Creates a exception that indicates that the specified field value is invalid.
        /// </summary>
        /// <param name="name">The name of the field whose value is invalid.</param>
        /// <returns>An exception that indicates that the specified field value is invalid.</returns>
        public static XInvalidDataException CreateInvalidFieldValueException([NotNull] XDataName name)
        {
            // The "invalid" tag marks the failing field in the exception, next to the readable
            // message.
            return new XInvalidDataException(name, "invalid", Culture.Current($"Field value of '{name}' is invalid."));
        }

        /// <summary>
        /// Creates a exception that indicates that the specified field value is invalid.
        /// </summary>
        /// <param name="name">The name of the field whose value is invalid.</param>
        /// <param name="innerException">An inner exception that caused the validation to fail.</param>
        /// <returns>An exception that indicates that the specified field value is invalid.</returns>
        public static XInvalidDataException CreateInvalidFieldValueException([NotNull] XDataName name, Exception innerException)
        {
            return new XInvalidDataException(name, "invalid", Culture.Current($"Field value of '{name}' is invalid."), innerException);
        }

        /// <summary>
        /// Creates a exception that indicates that the specified form was not expected.
        /// </summary>
        /// <param name="formType">The type of form that was expected.</param>
        /// <returns>An exception that indicates that the specified form was not expected.</returns>
        public static XInvalidDataException CreateInvalidFormTypeException([NotNull] string formType)
        {
            return new XInvalidDataException(Culture.Current($"Form type must be '{formType}'."));
        }

        /// <summary>
        /// Creates a exception that indicates that the specified field is missing.
        /// </summary>
        /// <param name="name">The name of the field that is missing.</param>
        /// <returns>An exception that indicates that the specified field is missing.</returns>
        public static XInvalidDataException CreateMissingFieldException([NotNull] XDataName name)
        {
            return new XInvalidDataException(name, "missing", Culture.Current($"Missing field '{name}'."));
        }

        /// <summary>
        /// Creates a exception that indicates that an extra field is present.
        /// </summary>
        /// <param name="name">The name of the extra field.</param>
        /// <returns>An exception that indicates that an extra field is present.</returns>
        public static XInvalidDataException CreateExtraFieldException([NotNull] XDataName name)
        {
            return new XInvalidDataException(name, "extra", Culture.Current($"Extra field '{name}'."));
        }

        /// <summary>
        /// Turns a parse failure or an out-of-range conversion while reading a value into an
        /// invalid field value exception for the named field. Any other exception from the
        /// expression propagates unchanged.
        /// </summary>
        private static T Evaluate<T>(XDataName name, Func<T> expression)
        {
            try
            {
                return expression();
            }
            catch (FormatException exception)
            {
                throw CreateInvalidFieldValueException(name, exception);
            }
            catch (OverflowException exception)
            {
                throw CreateInvalidFieldValueException(name, exception);
            }
        }

        private static void ValidateBasic(XDataField field, XDataValue value)
        {
            ValidateDataType(field, value);
        }

        private static void ValidateDataType(XDataField field, XDataValue value)
        {
            if (field.Validate == null)
                return;

            switch (field.Validate.DataType)
            {
                case "xs:anyURI":
                    Evaluate(field.Name, () => (Uri)value);
                    break;

                case "xs:byte":
                    // The value is read as a short first and then narrowed to a signed byte.
                    Evaluate(field.Name, () => checked((sbyte)(short)value));
                    break;

                case "xs:date":
                    Evaluate(field.Name, () => (DateTimeOffset)value);
                    break;

                case "xs:dateTime":
                    Evaluate(field.Name, () => (DateTimeOffset)value);
                    break;

                case "xs:decimal":
                    Evaluate(field.Name, () => (decimal)value);
                    break;

                case "xs:double":
                    Evaluate(field.Name, () => (double)value);
                    break;

                case "xs:int":
                    Evaluate(field.Name, () => (int)value);
                    break;

                case "xs:integer":
                    Evaluate(field.Name, () => (BigInteger)value);
                    break;

                // Language values are accepted here without any check, and data types without a
                // case are not checked at all.
                case "xs:language":
                    break;

                case "xs:long":
                    Evaluate(field.Name, () => (long)value);
                    break;

                case "xs:short":
                    Evaluate(field.Name, () => (short)value);
                    break;

                case "xs:time":
                    Evaluate(field.Name, () => (TimeSpan)value);
                    break;
            }
        }

        private static void ValidateFieldType(XDataField field, XDataValue value)
        {
            switch (field.Type)
            {
                case "boolean":
                    Evaluate(field.Name, () => (bool?)value);
                    break;

                case "jid-multi":
                case "jid-single":
                    Evaluate(field.Name, () => (XId)value);
                    break;

                case "list-multi":
                case "list-single":
                    // A list value must equal the value of one of the field's options, compared as
                    // ordinal strings. Open validation lifts this, so any value is accepted for an
                    // open list.
                    if ((field.Validate == null || !field.Validate.IsOpen) && field.Options.All(x => x.Value.Value != value.Value))
                        throw CreateInvalidFieldValueException(field.Name);
                    break;

                case "text-multi":
                    var text = Evaluate(field.Name, () => (string)value);
                    // Each value must be a single line, so a value containing a carriage return or
                    // line feed is rejected.
                    if (text.Any('\r', '\n'))
                        throw CreateInvalidFieldValueException(field.Name);
                    break;
            }
        }

        private static void ValidateOpen(XDataField field, XDataValue value)
        {
            ValidateDataType(field, value);
        }

        private static void ValidateRange<T>(XDataField field, XDataValue value, Func<XDataValue, T> expression)
        {
            if (field.Validate == null || !field.Validate.IsRange)
                return;

            // A range with neither bound places no constraint, so the value is not even parsed
            // here.
            if (field.Validate.Range.Min == null && field.Validate.Range.Max == null)
                return;

            // Only parsing of the submitted value is wrapped by Evaluate. A malformed Min or Max
            // in the form definition throws its own exception instead of an invalid field value
            // exception.
            var typedValue = Evaluate(field.Name, () => expression(value));

            if (field.Validate.Range.Min != null)
            {
                // Both bounds are inclusive. With Min 1 and Max 10, the value 10 passes and 11
                // fails.
                if (System.Collections.Generic.Comparer<T>.Default.IsLessThan(typedValue, expression(new XDataValue(field.Validate.Range.Min))))
                    throw CreateInvalidFieldValueException(field.Name);
            }
            if (field.Validate.Range.Max != null)
            {
                if (System.Collections.Generic.Comparer<T>.Default.IsGreaterThan(typedValue, expression(new XDataValue(field.Validate.Range.Max))))
                    throw CreateInvalidFieldValueException(field.Name);
            }
        }

        /// <summary>
        /// Types without a case here, such as anyURI and language, get no range check.
        /// </summary>
        private static void ValidateRange(XDataField field, XDataValue value)
        {
            switch (field.Validate.DataType)
            {
                case "xs:byte":
                    ValidateRange(field, value, value1 => checked((sbyte)(short)value1));
                    break;
                case "xs:date":
                    ValidateRange(field, value, value1 => (DateTimeOffset)value1);
                    break;
                case "xs:dateTime":
                    ValidateRange(field, value, value1 => (DateTimeOffset)value1);
                    break;
                case "xs:decimal":
                    ValidateRange(field, value, value1 => (decimal)value1);
                    break;
                case "xs:double":
                    ValidateRange(field, value, value1 => (double)value1);
                    break;
                case "xs:integer":
                    ValidateRange(field, value, value1 => (BigInteger)value1);
                    break;
                case "xs:int":
                    ValidateRange(field, value, value1 => (int)value1);
                    break;
                case "xs:long":
                    ValidateRange(field, value, value1 => (long)value1);
                    break;
                case "xs:short":
                    ValidateRange(field, value, value1 => (short)value1);
                    break;
                case "xs:time":
                    ValidateRange(field, value, value1 => (TimeSpan)value1);
                    break;
            }
        }

        private static void ValidateRegex(XDataField field, XDataValue value)
        {
            try
            {
                // The match is unanchored unless the pattern anchors itself, so the pattern \d
                // accepts "a1b". An invalid pattern or a null value raises an ArgumentException,
                // which is reported as an invalid field value.
                if (Regex.IsMatch(value.Value, field.Validate.Regex.Pattern) == false)
                    throw CreateInvalidFieldValueException(field.Name);
            }
            catch (ArgumentException exception)
            {
                throw CreateInvalidFieldValueException(field.Name, exception);
            }
        }

        private static void ValidateValueCount(XDataField field, System.Collections.Generic.IEnumerable<XDataValue> values)
        {
            switch (field.Type)
            {
                case "boolean":
                    // A boolean field accepts zero or one value.
                    if (values.IsCountGreaterThan(1))
                        throw CreateInvalidFieldValueException(field.Name);
                    break;

                case "jid-multi":
                    // A jid-multi field needs at least one value and has no upper limit.
                    if (values.IsEmpty())
                        throw CreateInvalidFieldValueException(field.Name);
                    break;

                case "jid-single":
                    if (values.IsCountGreaterThan(1))
                        throw CreateInvalidFieldValueException(field.Name);
                    break;

                case "list-multi":
                    if (values.IsEmpty())
                        throw CreateInvalidFieldValueException(field.Name);
                    if (field.Validate?.ListRange != null)
                    {
                        var count = values.Count();
                        // A missing Min counts as 0 and a missing Max as int.MaxValue, and both
                        // limits are inclusive. With Min 2 and Max 3, one value or four values
                        // fail.
                        if (count < field.Validate.ListRange.Min.GetValueOrDefault() || count > field.Validate.ListRange.Max.GetValueOrDefault(int.MaxValue))
                            throw CreateInvalidFieldValueException(field.Name);
                    }
                    break;

                case "list-single":
                    // A list-single field needs exactly one value, so an empty field fails too.
                    if (values.IsCountEqualTo(1) == false)
                        throw CreateInvalidFieldValueException(field.Name);
                    break;

                case "text-multi":
                    // A text-multi field accepts any number of values. Types with no case here get
                    // no count check.
                    break;

                case "text-single":
                    if (values.IsCountGreaterThan(1))
                        throw CreateInvalidFieldValueException(field.Name);
                    break;
            }
        }

        /// <summary>
        /// Validates that the form constains cancel action.
        /// </summary>
        /// <param name="form">The form to be validated.</param>
        /// <returns>The submitted form if it is an cancel action; otherwise an exception is thrown.</returns>
        public XDataForm IsCancel([NotNull] XDataForm form)
        {
            if (form.IsCancel == false)
                throw CreateInvalidFormTypeException("cancel");
            return form;
        }

        /// <summary>
        /// Validates that the form constains form action.
        /// </summary>
        /// <param name="form">The form to be validated.</param>
        /// <returns>The submitted form if it is a form action; otherwise an exception is thrown.</returns>
        public XDataForm IsForm([NotNull] XDataForm form)
        {
            if (form.IsForm == false)
                throw CreateInvalidFormTypeException("form");
            return form;
        }

        /// <summary>
        /// Validates that the specified value of the field is not <c>null</c>.
        /// </summary>
        /// <typeparam name="T">The type of the value of the field.</typeparam>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="submit">The submitted form containing the value of the field to validate.</param>
        /// <returns>The value of the field if it is and exists in the submitted form; otherwise an exception is thrown.</returns>
        public T IsNotNull<T>([NotNull] XDataField<T> field, [NotNull] XDataForm submit)
            where T : class
        {
            // A null here includes a missing field whose default value is null, so an absent field
            // fails in the same way as an empty one.
            var value = IsValid(field, submit);
            if (value == null)
                throw CreateInvalidFieldValueException(field.Name);
            return value;
        }

        /// <summary>
        /// Validates that the specified value of the field is not <c>null</c>.
        /// </summary>
        /// <typeparam name="T">The type of the value of the field.</typeparam>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="submit">The submitted form containing the value of the field to validate.</param>
        /// <returns>The value of the field if it is and exists in the submitted form; otherwise an exception is thrown.</returns>
        public T IsNotNull<T>([NotNull] XDataField<T?> field, [NotNull] XDataForm submit)
            where T : struct
        {
            // The nullable result is unwrapped only after the null check, so a missing or empty
            // value is never turned into default(T).
            var value = IsValid(field, submit);
            if (value == null)
                throw CreateInvalidFieldValueException(field.Name);
            return value.Value;
        }

        /// <summary>
        /// Validates that the form contains result action.
        /// </summary>
        /// <param name="form">The form to be validated.</param>
        /// <returns>The submitted form if it is a result action; otherwise an exception is thrown.</returns>
        public XDataForm IsResult([NotNull] XDataForm form)
        {
            if (form.IsResult == false)
                throw CreateInvalidFormTypeException("result");
            return form;
        }

        /// <summary>
        /// Validates that the form contains submit action.
        /// </summary>
        /// <param name="form">The form to be validated.</param>
        /// <returns>The submitted form if it is an submit action; otherwise an exception is thrown.</returns>
        public XDataForm IsSubmit([NotNull] XDataForm form)
        {
            if (form.IsSubmit == false)
                throw CreateInvalidFormTypeException("submit");
            return form;
        }

        /// <summary>
        /// Validates the specified field with the field in the submitted form.
        /// </summary>
        /// <param name="formField">The field definition.</param>
        /// <param name="submitField">The submitted field.</param>
        /// <returns>The validated field.</returns>
        public XDataField IsValid([NotNull] XDataField formField, XDataField submitField)
        {
            // A null submitted field means the field is missing from the submission.
            if (submitField == null)
                throw CreateMissingFieldException(formField.Name);

            // An optional field with no values is accepted before any other check runs. Count
            // rules are skipped too, so an optional empty list-multi passes even though
            // ValidateValueCount would reject it.
            if (formField.IsRequired == false && submitField.Values.IsEmpty())
                return submitField;

            if (formField.IsRequired && submitField.Values.IsEmpty())
                throw CreateInvalidFieldValueException(formField.Name);

            // The count is checked before any single value, so type errors are reported only once
            // the count is acceptable.
            ValidateValueCount(formField, submitField.Values);

            submitField.Values.ForEach(x =>
            {
                ValidateFieldType(formField, x);
                // The data type is always checked here, even when the field has no validation
                // method or an open one. Basic and open validation then run the same check again.
                ValidateDataType(formField, x);
            });

            if (formField.Validate != null)
            {
                // Only the first method that applies runs, in the order basic, open, range, regex.
                if (formField.Validate.IsBasic)
                    submitField.Values.ForEach(x => ValidateBasic(formField, x));
                else if (formField.Validate.IsOpen)
                    submitField.Values.ForEach(x => ValidateOpen(formField, x));
                else if (formField.Validate.IsRange)
                    submitField.Values.ForEach(x => ValidateRange(formField, x));
                else if (formField.Validate.IsRegex)
                    submitField.Values.ForEach(x => ValidateRegex(formField, x));
            }

            return submitField;
        }

        /// <summary>
        /// Validate that the form contains the required fields, and all required values are non-empty.
        /// </summary>
        /// <param name="form">The form to validate.</param>
        /// <param name="submit">The submitted form.</param>
        /// <returns>The submitted form if validation passes; otherwise an exception is thrown.</returns>
        public XDataForm IsValid([NotNull] XDataForm form, [NotNull] XDataForm submit)
        {
            return IsValid(form, submit, false, false);
        }

        /// <summary>
        /// Validate that the form contains the required fields, and all required values are non-empty.
        /// </summary>
        /// <param name="form">The form to validate.</param>
        /// <param name="submit">The submitted form.</param>
        /// <param name="validateFormType"><c>true</c> to validated that form types match constraints; otherwise <c>false</c>.</param>
        /// <param name="validateExtraFields"><c>true</c> to validate that the submitted form doesn't contain unnecessary fields; otherwise <c>false</c>.</param>
        /// <returns>The submitted form if validation passes; otherwise an exception is thrown.</returns>
        public XDataForm IsValid([NotNull] XDataForm form, [NotNull] XDataForm submit, bool validateFormType, bool validateExtraFields)
        {
            // The definition must be a form and the submission a submit. Both are checked before
            // any field.
            if (validateFormType)
            {
                IsForm(form);
                IsSubmit(submit);
            }

            foreach (var formField in form.Fields)
            {
                // A field with no name cannot be matched against the submission, so it is skipped.
                if (formField.Name == null)
                    continue;
                var submitField = submit.Field(formField.Name);
                // An absent optional field is accepted, so the single-field overload is called
                // here only when a submitted field exists.
                if (submitField == null)
                {
                    if (formField.IsRequired)
                        throw CreateMissingFieldException(formField.Name);
                    continue;
                }
                // Any exception thrown for this field stops validation of the remaining fields.
                IsValid(formField, submitField);
            }

            // Extra fields are looked up by name only in this direction: every submitted field
            // must exist in the form definition.
            if (validateExtraFields)
            {
                foreach (var submitField in submit.Fields)
                {
                    var formField = form.Field(submitField.Name);
                    if (formField == null)
                        throw CreateExtraFieldException(submitField.Name);
                }
            }

            return submit;
        }

        /// <summary>
        /// Validates that the specified value of the field.
        /// </summary>
        /// <typeparam name="T">The type of the value of the field.</typeparam>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="submit">The submitted form containing the value of the field to validate.</param>
        /// <returns>The value of the field if it exists in the submitted form; otherwise an exception is thrown.</returns>
        public T IsValid<T>([NotNull] XDataField<T> field, [NotNull] XDataForm submit)
        {
            var submitField = submit.Field(field.Name);
            // A field missing from the submission yields the field's default value. Conversion
            // failures while reading the typed value become invalid field value exceptions.
            return submitField == null
                ? field.DefaultValue
                : IsValid(field, submitField) == null
                    ? field.DefaultValue
                    : Evaluate(field.Name, () => submit.GetValue(field));
        }

        /// <summary>
        /// Validates that the specified value of the field.
        /// </summary>
        /// <typeparam name="T">The type of the value of the field.</typeparam>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="submit">The submitted form containing the value of the field to validate.</param>
        /// <returns>The value of the field if it exists in the submitted form; otherwise an exception is thrown.</returns>
        public T? IsValid<T>([NotNull] XDataField<T?> field, [NotNull] XDataForm submit)
            where T : struct
        {
            var submitField = submit.Field(field.Name);
            // This overload behaves like the reference-type one, with a nullable result, so a
            // missing field yields the default, which may be null.
            return submitField == null
                ? field.DefaultValue
                : IsValid(field, submitField) == null
                    ? field.DefaultValue
                    : Evaluate(field.Name, () => submit.GetValue(field));
        }

        /// <summary>
        /// Validates that the specified value of the field.
        /// </summary>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="value">The value of the field to validate.</param>
        /// <returns>The value of the field if it is valid; otherwise an exception is thrown.</returns>
        public XDataValue IsValid([NotNull] XDataField field, [NotNull] XDataValue value)
        {
            // This checks a single value only. Required and count rules are not applied, and the
            // data type is checked only through basic or open validation.
            ValidateFieldType(field, value);

            if (field.Validate != null)
            {
                // As with a whole field, only the first method that applies runs.
                if (field.Validate.IsBasic)
                    ValidateBasic(field, value);
                else if (field.Validate.IsOpen)
                    ValidateOpen(field, value);
                else if (field.Validate.IsRange)
                    ValidateRange(field, value);
                else if (field.Validate.IsRegex)
                    ValidateRegex(field, value);
            }

            return value;
        }

        /// <summary>
        /// Validates the specified values of the field.
        /// </summary>
        /// <param name="formField">The definition of the field whose value is to be validated.</param>
        /// <param name="submitField">The values of the field to validate.</param>
        /// <returns>The values of the field if it are valid; otherwise an exception is thrown.</returns>
        public XDataField IsValidValueCount([NotNull] XDataField formField, [NotNull] XDataField submitField)
        {
            // Only the number of values is checked; the values themselves are not checked.
            ValidateValueCount(formField, submitField.Values);
            return submitField;
        }

        /// <summary>
        /// Validates the specified values of the field.
        /// </summary>
        /// <param name="formField">The definition of the field whose value is to be validated.</param>
        /// <param name="values">The values of the field to validate.</param>
        /// <returns>The values of the field if it are valid; otherwise an exception is thrown.</returns>
        public XDataValue[] IsValidValueCount([NotNull] XDataField formField, [NotNull] params XDataValue[] values)
        {
            ValidateValueCount(formField, values);
            return values;
        }

        /// <summary>
        /// Validates the number of the specified values of the field.
        /// </summary>
        /// <param name="formField">The definition of the field whose value is to be validated.</param>
        /// <param name="values">The values of the field to validate.</param>
        /// <returns>The values of the field if their number is valid; otherwise an exception is thrown.</returns>
        public System.Collections.Generic.IEnumerable<XDataValue> IsValidValueCount([NotNull] XDataField formField, [NotNull] System.Collections.Generic.IEnumerable<XDataValue> values)
        {
            ValidateValueCount(formField, values);
            return values;
        }

        /// <summary>
        /// Validates the specified values of the field.
        /// </summary>
        /// <param name="field">The definition of the field whose value is to be validated.</param>
        /// <param name="values">The values of the field to validate.</param>
        /// <returns>The values of the field if it are valid; otherwise an exception is thrown.</returns>
        public System.Collections.Generic.IEnumerable<XDataValue> IsValid([NotNull] XDataField field, [NotNull] System.Collections.Generic.IEnumerable<XDataValue> values)
        {
            // An optional field with no values is accepted without further checks.
            if (field.IsRequired == false && values.IsEmpty())
                return values;

            if (field.IsRequired && values.IsEmpty())
                throw CreateInvalidFieldValueException(field.Name);

            // Field-type checks are not applied to this sequence, so option membership, JID format
            // and line breaks go unchecked, and so does the value count.
            values.ForEach(x => ValidateDataType(field, x));

            if (field.Validate != null)
            {
                // Only the first method that applies runs, in the order basic, open, range, regex.
                if (field.Validate.IsBasic)
                    values.ForEach(x => ValidateBasic(field, x));
                else if (field.Validate.IsOpen)
                    values.ForEach(x => ValidateOpen(field, x));
                else if (field.Validate.IsRange)
                    values.ForEach(x => ValidateRange(field, x));
                else if (field.Validate.IsRegex)
                    values.ForEach(x => ValidateRegex(field, x));
            }

            return values;
        }
    }
}
