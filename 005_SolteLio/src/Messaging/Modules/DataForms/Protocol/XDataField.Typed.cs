using System;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.Messaging.Modules.DataForms.Protocol
{
	/// <summary>
	/// A field definition that also knows how to read its values: <see cref="Converter"/> turns the
	/// text of the values of a submitted field into a <typeparamref name="T"/>.
	/// </summary>
	/// <typeparam name="T">The type the field's values are read as.</typeparam>
	public class XDataField<T> : XDataField
	{
		/// <summary>
		/// Turns the text of the field's values into the field's value; it gets no values when the
		/// form lacks the field.
		/// </summary>
		public Func<IEnumerable<string>, T> Converter { get; set; }

		/// <summary>
		/// Reads the value of <paramref name="field"/>, which may be <see langword="null"/>.
		/// </summary>
		public T Convert(XDataField field)
		{
			return Converter(field == null ? Enumerable.Empty<string>() : field.Values.Select(x => (string)x).ToArray());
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
