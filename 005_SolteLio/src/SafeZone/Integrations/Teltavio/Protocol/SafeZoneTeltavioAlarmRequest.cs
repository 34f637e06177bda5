namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.IO;
	using System.Globalization;
	using IO;

	/// <summary>
	/// Alarm line sent to the monitoring centre for one account and area.
	/// </summary>
	public class SafeZoneTeltavioAlarmRequest : IText
  	{
		/// <summary>
		/// Account is written as four digits and area as two, so values outside these bounds would
		/// widen the fixed-length line.
		/// </summary>
		public SafeZoneTeltavioAlarmRequest([Bounded(1, 9999)] int account, [Bounded(0, 99)] int area)
		{
			Account = account;
			Area = area;
		}

		public int Account { get; }
		public int Area { get; }

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="SafeZoneTeltavioAlarmRequest"/>.
		/// </summary>
		/// <returns>A <see cref="string"/> that represents the current <see cref="SafeZoneTeltavioAlarmRequest"/>.</returns>
		public override string ToString()
		{
			// Invariant culture keeps digit formatting independent of the host locale.
			using (var writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				Write(writer);
				writer.Flush();

				return writer.ToString();
			}
		}

		/// <summary>
		/// Writes the specified <see cref="SafeZoneTeltavioAlarmRequest"/> to the specified <see cref="TextWriter"/>.
		/// </summary>
		/// <param name="writer">The writer to write to.</param>
		public void Write(TextWriter writer)
		{
			// The line starts with two empty comma-separated fields before the account.
			writer.Write(',');
			writer.Write(',');
			// Account 42 is written as "0042".
			writer.Write(Account.ToStringInvariant("0000"));
			writer.Write(',');
			writer.Write("18");
			writer.Write("1");
			writer.Write("130");
			// Area 7 is written as "07", giving a line such as ",,0042,18113007001".
			writer.Write(Area.ToStringInvariant("00")); //Line padded with 0's to fill length.
			writer.Write("001");
		}
	}
}
