/*
 * Wraps a data-forms field element and exposes its description, label, name, type, required flag,
 * options, validation and values as properties over the underlying XML. The fluent Set* and Add*
 * methods change this instance and return it. WithValue, WithInferredType and WithoutMetadata
 * return new fields, and AsRequired and AsOptional go through AsUnsealed. Values and options are
 * appended after the last existing sibling of their kind, and SetValue clears existing values
 * before adding new ones. The ArgumentValidator extensions check a field's type or a form's kind
 * and throw ArgumentException naming the parameter.
 */
using SolteLio.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Validation;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Xml.Linq;
using static SolteLio.Messaging.Modules.DataForms.Protocol.XDataFieldTypes;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	public class XDataField : XFragment<XDataField>
	{
		public static explicit operator XDataField(XElement value) => Cast(value);

		public XDataField() {}
		public XDataField(string name, object value) { Name = name; SetValue(value); }
		public XDataField(XDataName name, object value) { Name = name; SetValue(value); }
		public XDataField(string name, params object[] values) { Name = name; SetValues(values); }
		public XDataField(XDataName name, params object[] values) { Name = name; SetValues(values); }

		#region Elements

		public string Description
		{
			get => GetElem<string>(DescriptionName);
			set => SetElem(DescriptionName, value);
		}

		/// <summary>
		/// Uses the explicit type when the attribute exists. Otherwise one value that parses as a
		/// bool gives "boolean" (a single "true" yields boolean), more than one value gives
		/// text-multi, and anything else falls back to Type.
		/// </summary>
		public string InferredType => this.Get<string>(TypeName) is not null ? Type
			: Values.IsCountEqualTo(1) && (string)Values.First() is var value && bool.TryParse(value, out _) ? XDataFieldTypes.Boolean
			: Values.IsCountGreaterThan(1) ? TextMultiple // Doesn't distinguish between single and multi; this is just an indicator
			: Type; // XEP says there is no need to send a value type for string single, so just send whatever it is

		public bool IsRequired
		{
			get => Element.Element(RequiredName) is not null;
			// SetExists receives ElementOrder so that the required child goes at its place among
			// the other children.
			set => SetExists(ElementOrder, RequiredName, value);
		}

		public bool IsPrivileged => Name!.StartsWith("privileged:");

		public bool IsWritePrivileged => Name!.StartsWith("write-privileged:");

		public string Label
		{
			get => this.Get<string>(LabelName);
			set => this.Set(LabelName, value);
		}

		public XDataName Name
		{
			get => this.Get<XDataName>(NameName);
			set => this.Set(NameName, value);
		}

		public IEnumerable<XDataOption> Options
		{
			get => GetAll<XDataOption>();
			set => Set(value);
		}

		public string Type
		{
			get => this.Get<string>(TypeName) ?? TextSingle;
			// text-single is stored as a missing attribute and the getter maps the missing
			// attribute back to it, so an explicit text-single never appears in the XML.
			set => this.Set(TypeName, value == TextSingle ? null : value);
		}

		public bool IsHidden => Type == XDataFieldTypes.Hidden;

		public XDataValidate Validate
		{
			get => this.Get<XDataValidate>();
			set => this.Set(value);
		}

		public IEnumerable<XDataValue> Values
		{
			get => GetAll<XDataValue>();
			set => Set(value);
		}

		public XElement ElementValue
		{
			// Gets a child whose namespace is neither the data-forms nor the validate namespace.
			// The setter replaces that child in place, removes it when given null, or appends it
			// when none exists.
			get => GetOther(XDataNames.Namespace, XDataNames.ValidateNamespace);
			set
			{
				var existing = ElementValue;
				if (existing is not null)
				{
					if (value is not null) existing.ReplaceWith(value);
					else existing.Remove();
				}
				else if (value is not null) Element.Add(value);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// A null value adds nothing and still returns this.
		/// </summary>
		public XDataField AddOption([NotEmpty] string label, [NotNull] object value)
		{
			if (value is not null) AddOption(new XDataOption(label, value));

			return this;
		}

		public XDataField AddOption(object value)
		{
			if (value is not null) AddOptions(XDataOption.Flatten(value));
			return this;
		}

		/// <summary>
		/// Inserting after the last option keeps the new options together and after the existing
		/// ones. With no options yet, the Options setter places them.
		/// </summary>
		private void AddOptions(IEnumerable<XDataOption> values)
		{
			if (values is null) return;
			if (Options.LastOrDefault() is XDataOption last)
				last.Element.AddAfterSelf(values.Select(x => (XElement)x));
			else
				Options = values;
		}

		/// <summary>
		/// The whole array goes to AddOption(object) as one object, which hands it to
		/// XDataOption.Flatten.
		/// </summary>
		public XDataField AddOptions([NotNull] params object[] values)
		{
			AddOption(values);
			return this;
		}

		public XDataField AddValue(object value)
		{
			if (value is not null) AddValues(XDataValue.Flatten(value));
			return this;
		}

		private void AddValues(IEnumerable<XDataValue> values)
		{
			if (values is null) return;
			if (Values.LastOrDefault() is XDataValue last)
				last.Element.AddAfterSelf(values.Select(x => (XElement)x));
			else
				Values = values;
		}

		public XDataField AddValues([NotNull] params object[] values)
		{
			AddValue(values);
			return this;
		}

		/// <summary>
		/// Reads this field's values from the form by name, and gives an empty sequence for a null
		/// form.
		/// </summary>
		public IEnumerable<XDataValue> GetValues(XDataForm form)
			=> (form is not null) ? form.GetValues(Name!) : Enumerable.Empty<XDataValue>();

		public XDataField SetDescription(string value)
		{
			Description = value;
			return this;
		}

		/// <summary>
		/// Setting Options to null first makes each Set* option method replace, not append.
		/// </summary>
		public XDataField SetOption(object value)
		{
			// The options are cleared first, so the new options replace any options already
			// present; the values are kept.
			Options = null;
			AddOption(value);
			return this;
		}

		public XDataField SetOption([NotEmpty] string label, object value)
		{
			Options = null;
			AddOption(label, value);
			return this;
		}

		public XDataField SetOptions(params object[] values)
		{
			Options = null;
			AddOption(values);
			return this;
		}

		public XDataField SetType(string value)
		{
			Type = value;
			return this;
		}

		public XDataField SetValidate(XDataValidate value)
		{
			Validate = value;
			return this;
		}

		/// <summary>
		/// Existing values are cleared first. An XElement or XFragment becomes ElementValue, and
		/// anything else is flattened into value elements.
		/// </summary>
		public XDataField SetValue(object value)
		{
			Values = null;
			if (value is XElement element)
				ElementValue = element;
			else if (value is XFragment fragment)
				ElementValue = (XElement)fragment;
			else
				AddValue(value);
			return this;
		}

		public XDataField SetValues(params object[] values)
		{
			Values = null;
			AddValue(values);
			return this;
		}

		/// <summary>
		/// Returns a deep copy whose type is written out explicitly, so an inferred boolean or
		/// text-multi is stored on the copy.
		/// </summary>
		public XDataField WithInferredType() => this.DeepClone(x => x.Type = InferredType);

		public XDataField WithoutMetadata() => WithoutMetadata(false, false);

		public XDataField WithoutMetadata(bool retainLabel) => WithoutMetadata(retainLabel, false);

		/// <summary>
		/// Copies only the name, values and element value. Description, required, options and
		/// validate are dropped, and the label and type are kept only when asked.
		/// </summary>
		public XDataField WithoutMetadata(bool retainLabel, bool retainType) => new XDataField(Name!, Values)
		{
			ElementValue = ElementValue,
			Label = retainLabel ? Label : null,
			Type = retainType ? Type : null,
		};

		/// <summary>
		/// Works on a deep copy, so the original field keeps its values.
		/// </summary>
		public XDataField WithValue(object value)
		{
			var result = DeepClone();
			result.SetValue(value);
			return result;
		}

		#endregion

		/// <summary>
		/// Returns this unchanged when the flag already matches; only otherwise does it take an
		/// unsealed instance and set the flag.
		/// </summary>
		public XDataField AsRequired()
		{
			if (IsRequired) return this;
			var result = this.AsUnsealed();
			result.IsRequired = true;
			return result;
		}

		public XDataField AsOptional()
		{
			if (!IsRequired) return this;
			var result = this.AsUnsealed();
			result.IsRequired = false;
			return result;
		}

		#region XML

		private static readonly XName DescriptionName = XDataNames.Namespace.GetName("desc"), RequiredName = XDataNames.Namespace.GetName("required");
		[SolteLio.Annotations.UsedImplicitly]
		private static readonly XName[] ElementOrder = new[] { DescriptionName, XDataValidate.XName, RequiredName, XDataValue.XName, XDataNames.Namespace.Other(), XDataOption.XName };
		private static readonly XName LabelName = "label", NameName = "var", TypeName = "type"; // These need to match XDataValue
		public static readonly XName XName = XDataNames.Namespace.GetName("field");

		#endregion
	}

	/// <summary>
	/// Each check returns the value it was given, so a call can be used inline in an assignment.
	/// </summary>
	public static class ArgumentValidatorExtensions
	{
		public static XDataField IsFieldType(this ArgumentValidator validator, string name, [NotNull, ValidatedNotNull] XDataField value, [NotEmpty] string fieldType)
		{
			if (value.Type != fieldType) throw new ArgumentException(Culture.Current($"{name} must have FieldType of {fieldType}."), name);
			return value;
		}

		public static XDataForm IsCancel(this ArgumentValidator validator, string name, [NotNull, ValidatedNotNull] XDataForm value)
		{
			if (!value.IsCancel) throw new ArgumentException(Culture.Current($"{name} must be of Cancel type."), name);
			return value;
		}

		public static XDataForm IsForm(this ArgumentValidator validator, string name, [NotNull, ValidatedNotNull] XDataForm value)
		{
			if (!value.IsForm) throw new ArgumentException(Culture.Current($"{name} must be of Form type."), name);
			return value;
		}

		public static XDataForm IsResult(this ArgumentValidator validator, string name, [NotNull, ValidatedNotNull] XDataForm value)
		{
			if (!value.IsResult) throw new ArgumentException(Culture.Current($"{name} must be of Result type."), name);
			return value;
		}

		public static XDataForm IsSubmit(this ArgumentValidator validator, string name, [NotNull, ValidatedNotNull] XDataForm value)
		{
			if (!value.IsSubmit) throw new ArgumentException(Culture.Current($"{name} must be of Submit type."), name);
			return value;
		}

		/// <summary>
		/// An XInvalidDataException from validation is rethrown as an argument exception that
		/// carries the original as its inner exception.
		/// </summary>
		public static IEnumerable<XDataValue> IsValid(this ArgumentValidator validator, string name, [NotNull] XDataField field, [NotNull, ValidatedNotNull] IEnumerable<XDataValue> values)
		{
			try
			{
				return XValidate.DataForm.IsValid(field, values);
			}
			catch (XInvalidDataException ex)
			{
				throw ArgumentValidator.CreateArgumentException(Culture.Current($"{name} are not a valid values for field {field.Name!}."), name, ex);
			}
		}

		public static XDataValue IsValid(this ArgumentValidator validator, string name, [NotNull] XDataField field, [NotNull, ValidatedNotNull] XDataValue value)
		{
			try
			{
				return XValidate.DataForm.IsValid(field, value);
			}
			catch (XInvalidDataException ex)
			{
				throw ArgumentValidator.CreateArgumentException(Culture.Current($"{name} is not a valid value for field {field.Name!}."), name, ex);
			}
		}
	}
}
