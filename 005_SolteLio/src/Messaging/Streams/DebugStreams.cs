using System.IO;
using PostSharp.Patterns.Contracts;
using SolteLio.Validation;

namespace SolteLio.Messaging.Streams
{
	/// <summary>
	/// A utility that lets you wire IO streams as out of bound streams.
	/// </summary>
	/// <remarks>This can be very helpfull for debugging.</remarks>
	public sealed class DebugStreams : DisposableObject
	{
		/// <summary>
		/// Gets the input.
		/// </summary>
		/// <value>The input.</value>
		public Stream Input { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="DebugStreams" /> class.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <param name="output">The output.</param>
		public DebugStreams(
			[CanWrite] Stream input,
			[CanWrite] Stream output)
		{
			Input = input;
			Output = output;
		}

		/// <summary>
		/// Gets the output.
		/// </summary>
		/// <value>The output.</value>
		public Stream Output { get; }

		/// <summary>
		/// Called when disposal has been requested.
		/// </summary>
		protected override void OnDisposing()
		{
			// The nested using blocks dispose Output first and then Input, and Input is still
			// disposed if disposing Output throws.
			using (Input)
			using (Output)
			{
			}

			// The base disposal runs only after both streams have been released.
			base.OnDisposing();
		}
	}
}
