using System;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	/// <summary>
	/// A field definition that also knows how to read its values: <see cref="Converter"/> turns the
	/// values of a submitted field into a <typeparamref name="T"/>.
	/// </summary>
	/// <typeparam name="T">The type the field's values are read as.</typeparam>
	public class XDataField<T> : XDataField
	{
		/// <summary>
		/// Turns the field's values into the field's value; it gets no values when the form lacks
		/// the field.
		/// </summary>
		public Func<IEnumerable<XDataValue>, T> Converter { get; set; }

		/// <summary>
		/// For a field that carries an element rather than values: turns the field's element value
		/// into the field's value; it gets null when the form lacks the field or the element. Used
		/// when no <see cref="Converter"/> is set.
		/// </summary>
		public Func<System.Xml.Linq.XElement, T> ElementConverter { get; set; }

		/// <summary>
		/// The value read from a form that lacks the field.
		/// </summary>
		public T DefaultValue => Converter != null ? Converter(Enumerable.Empty<XDataValue>()) : ElementConverter(null);

		/// <summary>
		/// Duplicates the field with its converter and lets <paramref name="action"/> change the copy.
		/// </summary>
		public XDataField<T> DeepClone(Action<XDataField<T>> action)
		{
			var clone = (XDataField<T>)((XFragment)this).DeepClone();
			action(clone);
			return clone;
		}

		/// <summary>
		/// Reads the value of <paramref name="field"/>, which may be <see langword="null"/>.
		/// </summary>
		public T Convert(XDataField field)
		{
			if (Converter == null)
				return ElementConverter(field?.ElementValue);
			return Converter(field == null ? Enumerable.Empty<XDataValue>() : field.Values.ToArray());
		}

		/// <summary>
		/// Reads this field from <paramref name="form"/>; no form gives the default value.
		/// </summary>
		public T GetValueOrDefault(XDataForm form)
		{
			return form == null ? DefaultValue : form.GetValue(this);
		}

		/// <summary>
		/// Reads this field from the first of <paramref name="forms"/> that holds it.
		/// </summary>
		public T GetValueOrDefault(IEnumerable<XDataForm> forms)
		{
			return GetValueOrDefault(forms?.FirstOrDefault(x => x?.Field(Name) != null));
		}

		/// <summary>
		/// Writes this field's value into <paramref name="form"/>; a value equal to the default is
		/// left out of a form that lacks the field.
		/// </summary>
		public void SetValue(XDataForm form, T value)
		{
			form.SetValue(this, value);
		}

		/// <summary>
		/// Writes this field's value into <paramref name="form"/>; with <paramref name="keepDefault"/>
		/// the field is written even when the value equals the default, so a cleared value is sent.
		/// </summary>
		public void SetValue(XDataForm form, T value, bool keepDefault)
		{
			if (keepDefault && form.Field(Name) == null)
				form.Add(new XDataField(Name, value));
			else
				form.SetValue(this, value);
		}

		/// <summary>
		/// As <see cref="SetValue(XDataForm, T, bool)"/>; with <paramref name="isRequired"/> the
		/// written field is marked required.
		/// </summary>
		public void SetValue(XDataForm form, T value, bool keepDefault, bool isRequired)
		{
			SetValue(form, value, keepDefault);

			var field = form.Field(Name);
			if (isRequired && field != null)
				field.IsRequired = true;
		}
	}
}
