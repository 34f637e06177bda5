/*
 * Converts between bytes and Base32, Base64 and URL-safe Base64 strings. The URL-safe forms swap
 * '+' and '/' for '-' and '_' around the framework converter, and the EnsurePadding variants pad
 * with '=' before they decode.
 */
namespace SolteLio
{
	using System;

	using PostSharp.Patterns.Contracts;

	using SolteLio.Annotations;

	public static class ConvertEx
	{
		public static byte[] FromBase32String([NotNull] string s)
		{
			return Base32Encoder.Decode(s);
		}
		
		public static byte[] FromBase64UrlString([NotNull] string s)
		{
			return Convert.FromBase64String(s.Replace(Base64UrlCharacter62, Base64Character62).Replace(Base64UrlCharacter63, Base64Character63));
		}

		public static byte[] FromBase64UrlStringEnsurePadding([NotNull] string s)
		{
			return FromBase64UrlString(s.PadRight(s.Length.Align(4), '='));
		}

		public static byte[] FromBase64StringEnsurePadding([NotNull] string s)
		{
			return Convert.FromBase64String(s.PadRight(s.Length.Align(4), '='));
		}

		public static string ToBase32String([NotNull] byte[] inArray)
		{
			return Base32Encoder.Encode(inArray);
		}

		public static string ToBase32IdString([NotNull] this byte[] inArray)
		{
			// Strips the padding and lowercases, so one input byte gives 2 characters instead of
			// the padded 8.
			return Base32Encoder.Encode(inArray).Trim('=').ToLowerInvariant();
		}
		
		public static string ToBase64UrlString([NotNull] byte[] inArray)
		{
			return Convert.ToBase64String(inArray).Replace(Base64Character62, Base64UrlCharacter62).Replace(Base64Character63, Base64UrlCharacter63);
		}
		
		private const char Base64Character62 = '+';
		private const char Base64Character63 = '/';
		private const char Base64UrlCharacter62 = '-';
		private const char Base64UrlCharacter63 = '_';

		private static class Base32Encoder
		{
			private const int ByteBitCount = 8;
			private const int EncodedBitCount = 5;
			private const string EncodingChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
			private const char PaddingCharacter = '=';

			public static byte[] Decode(string base32)
			{
				if (string.IsNullOrEmpty(base32)) throw new ArgumentNullException(nameof(base32));
				// Decoding ignores case and trailing '='; any character outside the alphabet
				// throws ArgumentException, and a null or empty input throws
				// ArgumentNullException.
				var s = base32.ToUpperInvariant().TrimEnd(PaddingCharacter);
				foreach (var c in s) if (EncodingChars.IndexOfOrdinal(c) < 0) throw new ArgumentException("base32 contains illegal characters");
				// Leftover bits are dropped: 2 characters carry 10 bits, which give 1 byte and
				// discard 2 bits.
				var length = (s.Length * EncodedBitCount) / ByteBitCount;
				var output = new byte[length];
				byte current = 0;
				// shift counts the bits still free in the current byte. The first character fills
				// bits 7..3, leaving shift 3. The second completes the byte with its top 3 bits,
				// and its low 2 bits start the next byte at bits 7..6, leaving shift 6.
				short shift = ByteBitCount;
				var octetPos = 0;

				foreach (var c in s)
				{
					var cValue = EncodingChars.IndexOfOrdinal(c);
					int shiftedValue;
					if (shift > EncodedBitCount)
					{
						shiftedValue = cValue << (shift - EncodedBitCount);
						current |= (byte)shiftedValue;
						shift -= EncodedBitCount;
					}
					else
					{
						shiftedValue = cValue >> EncodedBitCount - shift;
						current |= (byte)shiftedValue;
						output[octetPos++] = current;
						// Addition binds tighter than <<, so the shift amount is 3 + shift; the
						// 0xFF mask keeps only the bits that fit.
						current = (byte)((cValue << (ByteBitCount - EncodedBitCount) + shift) & 0xFF);
						shift += ByteBitCount - EncodedBitCount;
					}
				}
				return output;
			}

			public static string Encode(byte[] data)
			{
				if (data == null) throw new ArgumentNullException(nameof(data));
				if (data.Length == 0) throw new ArgumentException("data must not be empty");
				// Every 5 bytes become 8 characters, rounded up: 6 bytes give 16 characters. Empty
				// input throws.
				var length = (int)Math.Ceiling((decimal)data.Length / EncodedBitCount) * ByteBitCount;
				var buffer = new char[length];
				byte current = 0;
				// shift is the number of bits still needed from the next octet to finish the
				// pending 5-bit group. The first octet gives its top 5 bits, then its low 3 bits
				// wait with shift 2.
				short shift = EncodedBitCount;
				var bufferPos = 0;
				foreach (var octet in data)
				{
					current |= (byte)(octet >> (ByteBitCount - shift));
					buffer[bufferPos++] = EncodingChars[current];
					if (shift <= (ByteBitCount - EncodedBitCount))
					{
						current = (byte)((octet >> ((ByteBitCount - EncodedBitCount) - shift)) & ((1 << EncodedBitCount) - 1));
						buffer[bufferPos++] = EncodingChars[current];
						shift += EncodedBitCount;
					}
					shift -= ByteBitCount - EncodedBitCount;
					current = (byte)((octet << (shift % ByteBitCount)) & ((1 << EncodedBitCount) - 1));
				}
				// A partly filled last group is written unless the buffer is already full, and the
				// rest is padded with '='.
				if (bufferPos != length) buffer[bufferPos++] = EncodingChars[current];
				while (bufferPos < length) buffer[bufferPos++] = PaddingCharacter;
				return new string(buffer);
			}
		}
	}
}
