using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// A type that provides information about the progress of the <see cref="System.IO.Stream"/> object
	/// </summary>
	public class StreamProgress
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="StreamProgress"/> class, once the <see cref="System.IO.Stream"/>
		/// progress has been updated.
		/// </summary>
		/// <param name="count">The number of bytes transferred in the most recent stream operation, a <c>Read</c>, or a
		/// <c>Write</c>.</param>
		/// <param name="position">
		/// The position in the stream, at which the <see cref="System.IO.Stream"/> performed the most recent operation, a
		/// <c>Read</c>, or a <c>Write</c>.</param>
		/// <param name="length">The length of the stream, or <see langword="null"/> if it is not known.</param>
		public StreamProgress(long count, long? position, long? length)
		{
			// Count is the size of the latest operation only, not a running total across
			// operations.
			Count = count;
			// Null when the source stream cannot report its position; when present, it is
			// documented to lie between zero and Length.
			Position = position;
			// Length is independent of Position: either may be null while the other is known, so a
			// percentage can only be computed when both are present.
			Length = length;
		}

		/// <summary>
		/// Gets the number of bytes transferred in the most recent stream operation, a <c>Read</c>, or a
		/// <c>Write</c>.
		/// </summary>
		[PublicAPI]
		public long Count { get; }

		/// <summary>
		/// Gets the length of the stream, or <see langword="null"/> if it is not known.
		/// </summary>
		[PublicAPI]
		public long? Length { get; }

		/// <summary>
		/// Gets the position in the stream, at which the <see cref="System.IO.Stream"/> performed the most recent
		/// operation, a <c>Read</c>, or a <c>Write</c>.
		/// </summary>
		/// <remarks>
		/// If the position is <see langword="null"/>, the source stream probably doesn't support seeking. However, if the
		/// position is not <see langword="null"/>, than it is guaranteed to always be greater than or equal to zero, and
		/// less than or equal to the <see cref="Length"/> of the stream (assuming that <see cref="Length"/> is provided).
		/// </remarks>
		[PublicAPI]
		public long? Position { get; }
	}
}
