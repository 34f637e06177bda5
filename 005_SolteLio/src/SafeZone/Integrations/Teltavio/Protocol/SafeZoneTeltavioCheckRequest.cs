namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.IO;
	using System.Globalization;
	using IO;

	/// <summary>
	/// Test request line with the same layout as the alarm line but a fixed test account and event
	/// fields.
	/// </summary>
	public class SafeZoneTeltavioCheckRequest : IText
  	{
		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="SafeZoneTeltavioCheckRequest"/>.
		/// </summary>
		/// <returns>A <see cref="string"/> that represents the current <see cref="SafeZoneTeltavioCheckRequest"/>.</returns>
		public override string ToString()
		{
			using (var writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				Write(writer);
				writer.Flush();

				return writer.ToString();
			}
		}

		/// <summary>
		/// Writes the specified <see cref="SafeZoneTeltavioCheckRequest"/> to the specified <see cref="TextWriter"/>.
		/// </summary>
		/// <param name="writer">The writer to write to.</param>
		public void Write(TextWriter writer)
		{
			// Field order and widths must match the alarm line, so the result is always
			// ",,9993,1816170000 0".
			writer.Write(',');
			writer.Write(',');
			writer.Write("9993");		//Account number for test alarm request.
			writer.Write(',');
			writer.Write("18");
			writer.Write("1");
			writer.Write("617");
			writer.Write("00");
			writer.Write("000");
		}
  	}
}
