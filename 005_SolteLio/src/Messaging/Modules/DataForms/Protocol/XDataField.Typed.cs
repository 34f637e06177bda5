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

		public T DefaultValue { get; set; }

		/// <summary>
		/// Reads the value of <paramref name="field"/>, which may be <see langword="null"/>.
		/// </summary>
		public T Convert(XDataField field)
		{
			return Converter(field == null ? Enumerable.Empty<XDataValue>() : field.Values.ToArray());
		}

		/// <summary>
		/// Writes <paramref name="value"/> as this field's value in <paramref name="form"/>. With
		/// <paramref name="removeNull"/> a null value takes the field out of the form; with
		/// <paramref name="omitDefault"/> a value equal to <see cref="DefaultValue"/> is not added to a
		/// form that lacks the field.
		/// </summary>
		public XDataForm SetValue([NotNull] XDataForm form, T value, bool removeNull = true, bool omitDefault = true)
		{
			XDataField node = form.Field(Name);
			if (value == null && removeNull) {
				if (node != null)
					form.Remove(node);
				return form;
			}
			if (node != null) {
				node.SetValue(value);
				return form;
			}
			if (omitDefault && EqualityComparer<T>.Default.Equals(value, DefaultValue))
				return form;
			return form.Add(new XDataField(Name, value));
		}

		/// <summary>
		/// Reads this field from <paramref name="form"/>; no form gives the default value.
		/// </summary>
		public T GetValueOrDefault(XDataForm form)
		{
			return form == null ? default(T) : form.GetValue(this);
		}
	}
}
