/*
 * Implements every typed settings overload on top of the abstract string SetValue and TryGetValue.
 * Values are formatted to text on write and parsed on read with one format provider fixed at
 * construction. Dates, time spans and GUIDs are written in fixed standard formats that the
 * matching parser reads back. Reads treat a missing name and unparsable text alike: both return
 * false with the type's default value.
 */
using System;
using System.Globalization;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public abstract class StringSettingsProvider : SettingsProvider
	{
		/// <summary>
		/// Used both to format and to parse, so values read back reliably under the same culture
		/// they were written with.
		/// </summary>
		private readonly IFormatProvider _formatProvider;

		protected StringSettingsProvider([NotNull] IFormatProvider formatProvider)
		{
			_formatProvider = formatProvider;
		}
		
		public override void SetValue(string name, bool value)
		{
			SetValue(name, value.ToString(_formatProvider));
		}

		public override void SetValue(string name, int value)
		{
			SetValue(name, value.ToString(_formatProvider));
		}

		public override void SetValue(string name, float value)
		{
			SetValue(name, value.ToString(_formatProvider));
		}

		public override void SetValue(string name, double value)
		{
			SetValue(name, value.ToString(_formatProvider));
		}

		public override void SetValue(string name, long value)
		{
			SetValue(name, value.ToString(_formatProvider));
		}

		public override void SetValue(string name, DateTime value)
		{
			// "O" writes the round-trip pattern with full fractional seconds and the Kind marker,
			// which the RoundtripKind parse restores.
			SetValue(name, value.ToString("O", _formatProvider));
		}

		public override void SetValue(string name, DateTimeOffset value)
		{
			SetValue(name, value.ToString("O", _formatProvider));
		}

		public override void SetValue(string name, TimeSpan value)
		{
			// "c" is the culture-invariant constant format, e.g. 1.02:03:04 for one day, two
			// hours, three minutes and four seconds, which TimeSpan.TryParse accepts back.
			SetValue(name, value.ToString("c", _formatProvider));
		}

		public override void SetValue(string name, Uri value)
		{
			SetValue(name, value.ToString());
		}

		public override void SetValue(string name, Guid value)
		{
			SetValue(name, value.ToString("D", _formatProvider));
		}

		public override bool TryGetValue(string name, out bool value)
		{
			// bool.ToString yields True or False, and bool.TryParse matches those
			// case-insensitively; the format provider plays no part.
			if ((TryGetValue(name, out string stringValue)) 
				&& bool.TryParse(stringValue, out value))
			{
				return true;
			}
			
			// Assigns the out value when the string lookup misses and the parse is skipped. A
			// present but unparsable value such as "abc" also returns false, so callers cannot
			// tell it from a missing one.
			value = false;
			return false;
		}

		public override bool TryGetValue(string name, out int value)
		{
			// NumberStyles.Any also admits thousands separators, currency symbols and parentheses,
			// so under invariant culture "1,000" reads as 1000.
			if ((TryGetValue(name, out string stringValue)) 
				&& int.TryParse(stringValue, NumberStyles.Any, _formatProvider, out value))
			{
				return true;
			}
			
			value = 0;
			return false;
		}

		public override bool TryGetValue(string name, out float value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& float.TryParse(stringValue, NumberStyles.Any, _formatProvider, out value))
			{
				return true;
			}
			
			value = 0.0F;
			return false;
		}

		public override bool TryGetValue(string name, out double value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& double.TryParse(stringValue, NumberStyles.Any, _formatProvider, out value))
			{
				return true;
			}
			
			value = 0.0;
			return false;
		}

		public override bool TryGetValue(string name, out long value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& long.TryParse(stringValue, NumberStyles.Any, _formatProvider, out value))
			{
				return true;
			}
			
			value = 0;
			return false;
		}

		public override bool TryGetValue(string name, out DateTime value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& DateTime.TryParse(stringValue, _formatProvider, DateTimeStyles.RoundtripKind, out value))
			{
				return true;
			}
			
			value = default;
			return false;
		}

		public override bool TryGetValue(string name, out DateTimeOffset value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& DateTimeOffset.TryParse(stringValue, _formatProvider, DateTimeStyles.None, out value))
			{
				return true;
			}
			
			value = default;
			return false;
		}

		public override bool TryGetValue(string name, out TimeSpan value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& TimeSpan.TryParse(stringValue, _formatProvider, out value))
			{
				return true;
			}
			
			value = default;
			return false;
		}

		public override bool TryGetValue(string name, out Uri value)
		{
			// The Uri constructor throws instead of returning a flag. Null text raises
			// ArgumentNullException, caught as ArgumentException, and malformed text raises
			// UriFormatException; both are reported as a miss.
			if (TryGetValue(name, out string stringValue))
			{
				try
				{
					value = new Uri(stringValue);
					return true;
				}
				catch (ArgumentException)
				{
				}
				catch (UriFormatException)
				{
				}				
			}

			value = default;
			return false;
		}

		public override bool TryGetValue(string name, out Guid value)
		{
			if ((TryGetValue(name, out string stringValue)) 
				&& Guid.TryParse(stringValue, out value))
			{
				return true;
			}
			
			value = default;
			return false;
		}
	}
}
