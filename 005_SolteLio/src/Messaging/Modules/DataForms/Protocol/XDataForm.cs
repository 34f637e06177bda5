/*
 * Models a data form as an "x" element in the "jabber:x:data" namespace. XDataForm reads and
 * writes its "type" attribute and child field fragments through the XFragment base's Get/Set
 * helpers, and finds fields by name with Field. The add, set, copy and remove methods mostly start
 * with that lookup, and Add refuses a second field with a name already present. Copy methods move
 * whole field elements or just their values into another form, while the With... methods return
 * altered copies made by DeepClone or by building a new form. XDataOption.Flatten turns arbitrary
 * values, nested collections included, into option fragments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Validation;

namespace SolteLio.Messaging.Modules.DataForms.Protocol {
	/// <summary>
	/// Enumerating the form yields its fields, so it can be used directly in foreach and LINQ.
	/// </summary>
	public class XDataForm : XFragment<XDataForm>, IEnumerable<XDataField> {
		/// <summary>
		/// Unqualified attribute name, so the attribute carries no namespace even though the
		/// element does.
		/// </summary>
		private static readonly XName TypeName = "type";

		/// <summary>
		/// Qualified name of the form's root element in the data namespace.
		/// </summary>
		public static readonly XName XName = XDataNames.Namespace.GetName("x");

		#region Cast
		public static explicit operator XDataForm(XElement value) => Cast(value);
		#endregion

		#region Empty
		/// <summary>
		/// One sealed empty form is created on first access and shared; AsSubmit clones sealed
		/// forms instead of changing them, so this shared instance keeps its state there.
		/// </summary>
		private static readonly Lazy<XDataForm> LazyEmpty = new Lazy<XDataForm>(() => new XDataForm().AsSealed());

		/// <summary>
		/// Gets a sealed, empty instance.
		/// </summary>
		public static XDataForm Empty => LazyEmpty.Value;
		#endregion

		public XDataForm() { }

		public XDataForm(string type)
		{
			Type = type;
		}

		/// <summary>
		/// Gets or sets a value indicating the fields of the form.
		/// </summary>
		public IEnumerable<XDataField> Fields
		{
			// Each read runs a fresh query over the child fields, so the result is live; code that
			// removes fields while looping takes a ToArray snapshot first.
			get { return GetAll<XDataField>(); }
			set { Set(value); }
		}

		/// <summary>
		/// Plain case-sensitive string comparisons; when Type is null all four flags are false.
		/// </summary>
		public bool IsCancel => Type == XDataFormTypes.Cancel;

		public bool IsForm => Type == XDataFormTypes.Form;

		public bool IsResult => Type == XDataFormTypes.Result;

		public bool IsSubmit => Type == XDataFormTypes.Submit;

		public string Type
		{
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		public XDataForm Add(XDataField field)
		{
			// A null field is ignored and the form is returned unchanged, so chained calls keep
			// going.
			if (field == null)
				return this;
			// Only named fields are checked for duplicates; unnamed fields can be added any number
			// of times.
			if (field.Name != null) {
				XDataField existing = Field(field.Name);
				if (existing != null)
					throw new InvalidOperationException(Culture.Invariant($"Field '{field.Name}' already exists."));
			}
			// The new field goes straight after the current last field, so fields stay in
			// insertion order; with fields a and b, Add(c) places c after b. With no fields yet,
			// the Fields setter places the first one.
			XDataField last = Fields.LastOrDefault();
			if (last != null) {
				// If the element being inserted already has a parent, LINQ to XML inserts a copy,
				// leaving the source tree as it was.
				last.Element.AddAfterSelf((XElement)field);
			}
			else {
				Fields = new[] {field};
			}
			return this;
		}

		/// <summary>
		/// Unlike Add(field), a null field is rejected, and the duplicate check runs before the
		/// null-value check, so a duplicate name throws even when value is null.
		/// </summary>
		public XDataForm Add([NotNull] XDataField field, object value)
		{
			Validate.Argument.IsNotNull(field);

			if (field.Name != null) {
				XDataField existing = Field(field.Name);
				if (existing != null)
					throw new InvalidOperationException(Culture.Invariant($"Field '{field.Name}' already exists."));
			}
			if (value == null)
				return this;
			XDataField last = Fields.LastOrDefault();
			if (last != null) {
				last.Element.AddAfterSelf((XElement)field);
			}
			else {
				Fields = new[] {field};
			}
			// The value is applied after insertion through SetValue, which finds the just-placed
			// field again by its name.
			SetValue(field.Name, value);
			return this;
		}

		/// <summary>
		/// Ensures the specified field exists.
		/// </summary>
		public void AddMissing([NotNull] XDataField field)
		{
			Validate.Argument.IsNotNull(field);

			XDataField existing = Field(field.Name);
			if (existing == null)
				Add(field);
		}

		public XDataForm AddOption([NotNull] XDataName name, object value)
		{
			Validate.Argument.IsNotNull(name);

			if (value == null)
				return this;
			// An existing field gets the option appended; otherwise a bare field with only a name
			// and this option is created and added. A null value changes nothing.
			XDataField field = Field(name);
			if (field != null) {
				field.AddOption(value);
			}
			else {
				field = new XDataField { Name = name };
				field.AddOption(value);
				Add(field);
			}
			return this;
		}

		public XDataForm AddOptions([NotNull] XDataName name, [NotNull] params object[] values)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotNull(values);

			if (values.Length == 0)
				return this;
			XDataField field = Field(name);
			if (field != null) {
				// The cast passes the whole array as one object value rather than as separate
				// arguments.
				field.AddOption((object)values);
			}
			else {
				field = new XDataField { Name = name };
				field.AddOption((object)values);
				Add(field);
			}
			return this;
		}

		/// <summary>
		/// Adds or replaces a field with the specified field.
		/// </summary>
		public void AddOrReplace([NotNull] XDataField field)
		{
			Validate.Argument.IsNotNull(field);

			// An existing field is swapped in place, so it keeps its position; otherwise the new
			// field is appended at the end.
			XDataField existing = Field(field.Name);
			if (existing != null)
				existing.Element.ReplaceWith(field.Element);
			else
				Add(field);
		}

		public XDataForm AddValue([NotNull] XDataName name, object value)
		{
			Validate.Argument.IsNotNull(name);

			if (value == null)
				return this;
			XDataField field = Field(name);
			if (field != null) {
				field.AddValue(value);
			}
			else {
				Add(new XDataField(name, value));
			}
			return this;
		}

		public XDataForm AddValues([NotNull] XDataName name, [NotNull] params object[] values)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotNull(values);

			if (values.Length == 0)
				return this;
			XDataField field = Field(name);
			if (field != null) {
				field.AddValue(values);
			}
			else {
				Add(new XDataField(name, values));
			}
			return this;
		}

		/// <summary>
		/// Three outcomes: already submit returns this, unsealed is changed in place and returned,
		/// sealed is deep-cloned and the clone is changed.
		/// </summary>
		public XDataForm AsSubmit()
		{
			if (IsSubmit)
				return this;
			if (IsSealed == false) {
				Type = XDataFormTypes.Submit;
				return this;
			}
			// Empty.AsSubmit() therefore returns a new form of type submit and leaves the shared
			// empty form untouched.
			XDataForm result = DeepClone();
			result.Type = XDataFormTypes.Submit;
			return result;
		}

		public bool Contains([NotNull] XDataName name)
		{
			Validate.Argument.IsNotNull(name);

			return Field(name) != null;
		}

		public bool Contains([NotNull] XDataField field)
		{
			Validate.Argument.IsNotNull(field);

			return Field(field.Name) != null;
		}

		/// <summary>
		/// Labels go only to named fields present in both forms; fields missing from other are not
		/// created.
		/// </summary>
		public void CopyFieldLabelsTo([NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(other);

			foreach (XDataField field in Fields) {
				if (field.Name == null)
					continue;
				XDataField otherField = other.Field(field.Name);
				if (otherField != null)
					otherField.Label = field.Label;
			}
		}

		public void CopyFieldsTo([NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(other);

			// Named fields replace same-named fields in other in place or are appended; unnamed
			// fields are always appended, so repeated calls pile up copies of them.
			foreach (XDataField field in Fields) {
				if (field.Name != null) {
					XDataField otherField = other.Field(field.Name);
					if (otherField != null)
						otherField.Element.ReplaceWith(field.Element);
					else
						other.Add(field);
				}
				else {
					other.Add(field);
				}
			}
		}

		public void CopyFieldTo([NotNull] XDataName name, [NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotNull(other);

			XDataField field = Field(name);
			if (field == null)
				return;
			XDataField existing = other.Field(name);
			if (existing != null)
				existing.Element.ReplaceWith(field.Element);
			else
				other.Add(field);
		}

		public void CopyFieldValuesTo([NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(other);

			foreach (XDataField field in Fields) {
				if (field.Name == null)
					continue;
				XDataField otherField = other.Field(field.Name);
				if (otherField != null) {
					// Both the value list and the element value are copied, so the target ends
					// with exactly the source's values, even when those are empty.
					otherField.Values = field.Values;
					otherField.ElementValue = field.ElementValue;
				}
			}
		}

		public void CopyFieldValueTo([NotNull] XDataName name, [NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotNull(other);

			XDataField field = Field(name);
			if (field == null)
				return;
			// field.Name equals name here because Field matched on it.
			XDataField otherField = other.Field(field.Name);
			if (otherField != null) {
				otherField.Values = field.Values;
				otherField.ElementValue = field.ElementValue;
			}
		}

		public void CopyMissingFieldsTo([NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(other);

			// Unnamed fields cannot be matched, so they are always appended; named fields are
			// appended only when other lacks that name.
			foreach (XDataField field in Fields) {
				if (field.Name == null) {
					other.Add(field);
					continue;
				}
				XDataField otherField = other.Field(field.Name);
				if (otherField == null)
					other.Add(field);
			}
		}

		public void CopyMissingFieldTo([NotNull] XDataName name, [NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotNull(other);

			XDataField field = Field(name);
			if (field == null)
				return;
			XDataField otherField = other.Field(name);
			if (otherField == null)
				other.Add(field);
		}

		public void CopyMissingFieldValuesTo([NotNull] XDataForm other)
		{
			Validate.Argument.IsNotNull(other);

			foreach (XDataField field in Fields) {
				if (field.Name == null)
					continue;
				XDataField otherField = other.Field(field.Name);
				// Values are filled only when the target field has neither list values nor an
				// element value, so anything already entered in other is kept.
				if (otherField != null && otherField.Values.IsEmpty() && otherField.ElementValue == null) {
					otherField.Values = field.Values;
					otherField.ElementValue = field.ElementValue;
				}
			}
		}

		public XDataField Field([NotNull] XDataName name)
		{
			Validate.Argument.IsNotNull(name);

			// Returns the first field whose name matches, or null.
			XDataField field = Fields.FirstOrDefault(x => x.Name == name);
			return field;
		}

		public T GetValue<T>([NotNull] XDataField<T> field)
		{
			Validate.Argument.IsNotNull(field);

			// When the form lacks the field, Convert receives null, and the result then comes from
			// the typed field's own conversion.
			T value = field.Convert(Field(field.Name));
			return value;
		}

		public IEnumerable<XDataValue> GetValues([NotNull] XDataName name)
		{
			Validate.Argument.IsNotNull(name);

			XDataField field = Field(name);
			// A missing field yields an empty sequence, never null, so callers can enumerate the
			// result directly.
			IEnumerable<XDataValue> values = field != null
				? field.Values
				: Enumerable.Empty<XDataValue>();
			return values;
		}

		/// <summary>
		/// Removes the specified field.
		/// </summary>
		public void Remove([NotNull] XDataField field)
		{
			Validate.Argument.IsNotNull(field);

			// A named field is removed by name, so the form's own field with that name goes, even
			// when the argument is a different instance; an unnamed field goes only if it is in the form.
			XDataField node = field.Name != null
				? Field(field.Name)
				: Fields.FirstOrDefault(x => x.Element == field.Element);
			node?.Remove();
		}

		/// <summary>
		/// Removes empty field values.
		/// </summary>
		public void RemoveEmptyValues()
		{
			RemoveEmptyValues(false);
		}

		/// <summary>
		/// Removes empty field values.
		/// </summary>
		public void RemoveEmptyValues(bool removeEmptyTextSingle)
		{
			// The snapshot is needed because Remove detaches nodes from the live sequence being
			// looped over.
			foreach (XDataField field in Fields.ToArray()) {
				// The second test runs only when Values is non-empty, because the first test
				// short-circuits, so First cannot fail; with the flag set, a text-single field
				// whose first value is "" is removed.
				if (field.Values.IsEmpty()
					|| (removeEmptyTextSingle && field.Type == "text-single" && String.IsNullOrEmpty((string)field.Values.First()))) {
					// A named field is removed through the by-name lookup, so the first field with
					// that name goes.
					Remove(field);
				}
			}
		}

		public void RemovePrivilegedFields()
		{
			foreach (XDataField field in Fields.ToArray()) {
				// Snapshot again, since removal changes the live field sequence.
				if (field.IsPrivileged)
					Remove(field);
			}
		}

		public void RemoveField([NotNull] XDataName name)
		{
			Validate.Argument.IsNotNull(name);

			XDataField node = Field(name);
			node?.Remove();
		}

		public XDataForm SetOption([NotNull] XDataName name, object value)
		{
			Validate.Argument.IsNotNull(name);

			XDataField field = Field(name);
			// An existing field is updated even when value is null; a new field is created only
			// for a non-null value.
			if (field != null) {
				field.SetOption(value);
				return this;
			}
			if (value == null)
				return this;
			field = new XDataField { Name = name };
			field.SetOption(value);
			Add(field);
			return this;
		}

		public XDataForm SetOption([NotNull] XDataName name, [NotEmpty] string label, object value)
		{
			Validate.Argument.IsNotNull(name);

			Validate.Argument.IsNotEmpty(label);

			XDataField field = Field(name);
			if (field != null) {
				field.SetOption(label, value);
				return this;
			}
			if (value == null)
				return this;
			field = new XDataField { Name = name };
			field.SetOption(label, value);
			Add(field);
			return this;
		}

		public XDataForm SetOptions([NotNull] XDataName name, params object[] values)
		{
			Validate.Argument.IsNotNull(name);

			XDataField field = Field(name);
			if (field != null) {
				// An existing field receives values as given, null included; a new field is made
				// only for a non-empty array.
				field.SetOption((object)values);
				return this;
			}
			if (values == null || values.Length == 0)
				return this;
			field = new XDataField { Name = name };
			field.SetOption((object)values);
			Add(field);
			return this;
		}

		public XDataForm SetType(string value)
		{
			Type = value;
			return this;
		}

		public XDataForm SetValue<T>([NotNull] XDataField<T> field, T value)
		{
			Validate.Argument.IsNotNull(field);

			XDataField node = Field(field.Name);
			if (node != null) {
				node.SetValue(value);
				return this;
			}
			// An absent field is not created for its default value; for a typed boolean field
			// defaulting to false, setting false adds nothing, so defaults are left out of the
			// form.
			if (EqualityComparer<T>.Default.Equals(value, field.DefaultValue))
				return this;
			Add(new XDataField(field.Name, value));
			return this;
		}

		public XDataForm SetValue([NotNull] XDataName name, object value)
		{
			Validate.Argument.IsNotNull(name);

			XDataField field = Field(name);
			if (field != null) {
				field.SetValue(value);
				return this;
			}
			if (value == null)
				return this;
			Add(new XDataField(name, value));
			return this;
		}

		public XDataForm SetValues([NotNull] XDataName name, params object[] values)
		{
			Validate.Argument.IsNotNull(name);

			XDataField field = Field(name);
			if (field != null) {
				field.SetValue(values);
				return this;
			}
			if (values == null || values.Length == 0)
				return this;
			Add(new XDataField(name, values));
			return this;
		}

		public XDataForm WithInferredTypes()
		{
			// Builds a new form carrying over only the type and the converted fields; other
			// attributes and child content of this form are not copied.
			var result = new XDataForm { Type = Type };
			foreach (XDataField field in Fields) {
				result.Add(field.WithInferredType());
			}
			return result;
		}

		/// <summary>
		/// Gets a copy of the form with the empty field values removed.
		/// </summary>
		public XDataForm WithoutEmptyValues()
		{
			return WithoutEmptyValues(false);
		}

		/// <summary>
		/// Gets a copy of the form with the empty field values removed.
		/// </summary>
		public XDataForm WithoutEmptyValues(bool removeEmptyTextSingle)
		{
			// Works on a deep clone, so this form keeps its empty values.
			XDataForm result = DeepClone();
			result.RemoveEmptyValues(removeEmptyTextSingle);
			return result;
		}

		public XDataForm WithoutHiddenFields()
		{
			var result = DeepClone();
			// Fields here is read from this form, not the clone; the clone's fields are replaced
			// by this form's fields whose type is not "hidden".
			result.Fields = Fields.Where(x => x.Type != "hidden");
			return result;
		}

		/// <summary>
		/// Gets a copy of the form with the metadata removed.
		/// </summary>
		public XDataForm WithoutMetadata()
		{
			return WithoutMetadata(false, false);
		}

		/// <summary>
		/// Gets a copy of the form with the metadata removed.
		/// </summary>
		public XDataForm WithoutMetadata(bool retainFieldLabels)
		{
			return WithoutMetadata(retainFieldLabels, false);
		}

		/// <summary>
		/// Gets a copy of the form with the metadata removed.
		/// </summary>
		public XDataForm WithoutMetadata(bool retainFieldLabels, bool retainFieldTypes)
		{
			// The new form has no type; fixed fields, the form-type field and unnamed fields are
			// skipped, and each kept field is stripped by its own WithoutMetadata.
			var result = new XDataForm();
			foreach (XDataField field in Fields) {
				if (field.Type == "fixed"
					|| field.Name == XDataFields.FormType.Name
					|| field.Name == null)
					continue;
				result.Add(field.WithoutMetadata(retainFieldLabels, retainFieldTypes));
			}
			return result;
		}

		public XDataForm AsOptional()
		{
			// Changes are made on whatever AsUnsealed returns, and that form is the one handed
			// back.
			XDataForm result = this.AsUnsealed();
			foreach (XDataField field in result.Fields)
				field.IsRequired = false;
			return result;
		}

		/// <summary>
		/// Enumeration runs over the live Fields query.
		/// </summary>
		public IEnumerator<XDataField> GetEnumerator()
		{
			return Fields.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
	
	public static class XDataFormTypes {
		public const string Cancel = "cancel";

		public const string Form = "form";

		public const string Result = "result";

		public const string Submit = "submit";

		/// <summary>
		/// The four type strings in one sequence.
		/// </summary>
		public static readonly IEnumerable<string> All = new[] {
			Cancel,
			Form,
			Result,
			Submit
		};
	}
	
	public static class XDataNames {
		public static readonly XNamespace Namespace = "jabber:x:data";

		public static readonly XNamespace ValidateNamespace = "http://jabber.org/protocol/xdata-validate";

		/// <summary>
		/// True for either the base data namespace or the validation namespace; any other namespace
		/// gives false.
		/// </summary>
		public static bool IsDataNamespace([NotNull] XNamespace ns)
		{
			Validate.Argument.IsNotNull(ns);

			return ns == Namespace
				|| ns == ValidateNamespace;
		}
	}

	public class XDataOption : XFragment<XDataOption> {
		#region ElementOrder
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XDataValue.XName,
		};
		#endregion

		private static readonly XName LabelName = "label";

		public static readonly XName XName = XDataNames.Namespace.GetName("option");

		#region Cast
		public static explicit operator XDataOption(XElement value) => Cast(value);
		#endregion

		#region Create Option
		/// <summary>
		/// Checks run in order: a sequence of options, a single option, a raw XDataValue, then any
		/// other enumerable walked recursively, else one wrapped scalar. For new object[] { "a",
		/// new[] { 1, 2 } } it yields three options: "a", 1 and 2. Null yields nothing.
		/// </summary>
		internal static IEnumerable<XDataOption> Flatten(object value)
		{
			if (value == null)
				yield break;
			var options = value as IEnumerable<XDataOption>;
			if (options != null) {
				foreach (var option in options)
					yield return option;
				yield break;
			}
			var option2 = value as XDataOption;
			if (option2 != null) {
				yield return option2;
				yield break;
			}
			var xvalue = value as XDataValue;
			if (xvalue != null) {
				yield return new XDataOption { Value = xvalue };
				yield break;
			}
			var arrayValue = value as IEnumerable;
			// Strings are enumerable as characters, so they are excluded here to become one option
			// instead of one per character.
			if (arrayValue != null && !(value is string)) {
				foreach (object arrayItem in arrayValue) {
					foreach (XDataOption item in Flatten(arrayItem))
						yield return item;
				}
			}
			else {
				yield return new XDataOption { Value = new XDataValue(value) };
			}
		}
		#endregion

		public XDataOption() { }

		/// <summary>
		/// A null value is rejected before anything is set.
		/// </summary>
		public XDataOption([NotNull] object value)
			: this()
		{
			Validate.Argument.IsNotNull(value);

			SetValue(value);
		}

		/// <summary>
		/// Chains to the value constructor first, so the value is checked and stored before the
		/// label is checked.
		/// </summary>
		public XDataOption([NotEmpty] string label, object value)
			: this(value)
		{
			Validate.Argument.IsNotEmpty(label);

			Label = label;
		}

		public string Label
		{
			get { return Get<string>(LabelName); }
			set { Set(LabelName, value); }
		}

		public XDataValue Value
		{
			get { return Get<XDataValue>(); }
			set { Set(value); }
		}

		public XDataOption SetLabel(string value)
		{
			Label = value;
			return this;
		}

		public XDataOption SetValue(XDataValue value)
		{
			Value = value;
			return this;
		}

		public XDataOption SetValue([NotNull] object value)
		{
			Validate.Argument.IsNotNull(value);

			// An XDataValue is stored as it is; any other non-null value is wrapped in a new
			// XDataValue.
			var existing = value as XDataValue;
			if (existing != null) {
				Value = existing;
				return this;
			}
			Value = new XDataValue(value);
			return this;
		}
	}
}
