/*
 * Collects single bytes, byte arrays, Bytes and IBinary values in order in a list, keeping a
 * running total length, and only joins them into one array when ToArray is called. The + operators
 * append when the builder is on the left and prepend when it is on the right; either way they
 * change and return the same builder instead of making a new one. The Add methods let collection
 * initializer syntax fill a builder, which needs the IEnumerable interface even though enumerating
 * throws.
 */
namespace SolteLio
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;

	using PostSharp.Patterns.Contracts;

	using SolteLio.Annotations;
	using SolteLio.IO;

	public class BytesBuilder: IEnumerable
	{
		public static BytesBuilder operator + ([NotNull] BytesBuilder builder, Bytes value)
		{
			builder.Append(value);
			return builder;
		}

		public static BytesBuilder operator + ([NotNull] BytesBuilder builder, byte[] value)
		{
			builder.Append(value);
			return builder;
		}

		public static BytesBuilder operator + ([NotNull] BytesBuilder builder, byte value)
		{
			builder.Append(value);
			return builder;
		}

		public static BytesBuilder operator + (Bytes value, [NotNull] BytesBuilder builder)
		{
			builder.Prepend(value);
			return builder;
		}

		public static BytesBuilder operator + (byte[] value, [NotNull] BytesBuilder builder)
		{
			builder.Prepend(value);
			return builder;
		}

		public static BytesBuilder operator + (byte value, [NotNull] BytesBuilder builder)
		{
			builder.Prepend(value);
			return builder;
		}

		/// <summary>
		/// Each entry is a byte, byte[], Bytes or IBinary object; _length is the sum of their
		/// lengths and sizes the stream in ToArray.
		/// </summary>
		private readonly List<object> _items;
		private int _length;

		public BytesBuilder()
		{
			_items = new List<object>();
		}

		[CLSCompliant(false)]
		public BytesBuilder([NotNull] params byte[][] values)
		{
			_items = new List<object>(values.Length);

			foreach (var item in values)
			{
				_items.Add(item);
				// Unlike Append, these constructors keep empty arrays as entries; they add zero to
				// the length.
				_length += item.Length;
			}
		}

		[CLSCompliant(false)]
		public BytesBuilder([NotNull] params Bytes[] values)
		{
			_items = new List<object>(values.Length);

			foreach (var item in values)
			{
				_items.Add(item);
				_length += item.Length;
			}
		}
		
		[CLSCompliant(false)]
		public BytesBuilder([NotNull] params IBinary[] values)
		{
			_items = new List<object>(values.Length);

			foreach (var item in values)
			{
				_items.Add(item);
				_length += item.Length;
			}
		}

		public void Add(IBinary value) => Append(value);
		public void Add(byte[] value) => Append(value);
		public void Add(byte value) => Append(value);
		public void Add(Bytes value) => Append(value);

		public void Append([NotNull] byte[] value)
		{
			// Empty values are skipped so they leave no entry, while a single byte always counts
			// as one.
			if (value.Length == 0) return;
			_length += value.Length;
			_items.Add(value);
		}

		public void Append([NotNull] IBinary value)
		{
			if (value.Length == 0) return;
			_length += value.Length;
			_items.Add(value);
		}

		public void Append(byte value)
		{
			++_length;
			_items.Add(value);
		}

		public void Append([NotNull] Bytes value)
		{
			if (value.Length == 0) return;
			_length += value.Length;
			_items.Add(value);
		}

		public void Prepend([NotNull] byte[] value)
		{
			if (value.Length == 0) return;
			_length += value.Length;
			// Insert at index 0 shifts every existing entry, so prepending a and then b puts b
			// before a.
			_items.Insert(0, value);
		}

		public void Prepend([NotNull] IBinary value)
		{
			if (value.Length == 0) return;
			_length += value.Length;
			_items.Insert(0, value);
		}

		public void Prepend(byte value)
		{
			++_length;
			_items.Insert(0, value);
		}

		public void Prepend([NotNull] Bytes value)
		{
			if (value.Length == 0) return;
			_length += value.Length;
			_items.Insert(0, value);
		}

		public byte[] ToArray()
		{
			using (var stream = new MemoryStream(_length))
			using (var writer = new BinaryWriter(stream))
			{
				foreach (var item in _items)
				{
					// Bytes is tested before IBinary, so a value that matches both is written with
					// the Bytes overload.
					if (item is byte) writer.Write((byte)item);
					else if (item is byte[]) writer.Write((byte[])item);
					else if (item is Bytes) writer.Write((Bytes)item);
					else if (item is IBinary) writer.Write((IBinary)item);
				}
				return stream.ToArray();
			}
		}

		public Bytes ToBytes() => new Bytes(this);

		/// <summary>
		/// Enumeration is not supported; the interface is there only so collection initializers can
		/// call Add.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() => throw new NotSupportedException();
	}
}
