/*
 * Implements a TLS-style record layer over an inner stream, turning records into encrypted,
 * compressed bytes and back. On receive, a record header and then its body are read into a reused
 * buffer, decrypted under the current sequence number, decompressed and size-checked.
 * ReceiveAsyncCore then splits a record holding several handshake messages, or joins records until
 * one handshake message is complete. On send, an oversized plaintext is cut into pieces, and each
 * piece is compressed, encrypted and written in order. Only one receive and one send may be
 * pending at a time. The cipher and compression objects can be swapped only while their direction
 * is idle, and any I/O failure faults the object.
 */
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ExceptionExtensions = SolteLio.ExceptionExtensions;

namespace SolteLio.Net.Security.Tls
{
	public sealed class TlsRecordStream : FaultableDisposableObject
	{
		/// <summary>
		/// Per-direction record counters, advanced once per record by the matching I/O path and set
		/// back to -1 whenever a new decryptor or encryptor is installed.
		/// </summary>
		private readonly InterlockedInt64 _decryptorSequenceNumber = new InterlockedInt64();
		private readonly InterlockedInt64 _encryptorSequenceNumber = new InterlockedInt64();
		/// <summary>
		/// Holds one header plus body and is reused by every receive, which relies on only one
		/// receive being pending at a time.
		/// </summary>
		private readonly byte[] _receiveBuffer = new byte[TlsRecord.MaxRecordLength];
		private readonly InterlockedTask<IEnumerable<TlsRecord>> _receiveTask = new InterlockedTask<IEnumerable<TlsRecord>>();
		private readonly byte[] _sendBuffer = new byte[TlsRecord.MaxRecordLength];
		private readonly InterlockedTask _sendTask = new InterlockedTask();

		/// <summary>
		/// Volatile so that a cipher or compressor swapped on one thread is seen by the I/O path
		/// running on another.
		/// </summary>
		private volatile ITlsCompressor _compressor = TlsCompressor.Null;
		private volatile ITlsDecompressor _decompressor = TlsDecompressor.Null;
		private volatile ITlsDecryptor _decryptor = TlsDecryptor.Null;
		private volatile ITlsEncryptor _encryptor = TlsEncryptor.Null;

		private readonly Stream _innerStream;
		private readonly bool _leaveInnerStreamOpen;

		public TlsRecordStream(Stream innerStream, bool leaveInnerStreamOpen)
		{
			_innerStream = innerStream;
			_leaveInnerStreamOpen = leaveInnerStreamOpen;
			Faultable.TryFaultWith(innerStream);
		}

		[NotNull]
		public ITlsCompressor Compressor
		{
			get => _compressor;
			set
			{
				ThrowIfDisposed();
				// Swapping the compressor mid-send could compress later pieces of the same
				// plaintext differently, so the send side must be idle.
				ThrowIfSendInProgress();

				_compressor = value;
			}
		}

		[NotNull]
		public ITlsDecompressor Decompressor
		{
			get => _decompressor;
			set
			{
				ThrowIfDisposed();
				ThrowIfReceiveInProgress();

				_decompressor = value;
			}
		}

		[NotNull]
		public ITlsDecryptor Decryptor
		{
			get => _decryptor;
			set
			{
				ThrowIfReceiveInProgress();

				_decryptor = value;
				// A new cipher starts a new record sequence, so its counter restarts together with
				// the swap.
				_decryptorSequenceNumber.Exchange(-1);
				ThrowIfDisposed();
			}
		}

		[NotNull]
		public ITlsEncryptor Encryptor
		{
			get => _encryptor;
			set
			{
				ThrowIfSendInProgress();

				_encryptor = value;
				_encryptorSequenceNumber.Exchange(-1);
				ThrowIfDisposed();
			}
		}

		public Task FlushAsync([NotNull] AsyncOptions asyncOptions)
		{
			return _innerStream.FlushAsync(asyncOptions.CancellationToken);
		}

		protected override void OnDisposing()
		{
			// The nested using blocks dispose both ciphers when leaving. The inner stream is
			// closed by the empty using block only when the caller did not ask to keep it open.
			using (_decryptor)
			using (_encryptor)
			{
				if (!_leaveInnerStreamOpen)
				{
					using (_innerStream)
					{
					}
				}
			}

			base.OnDisposing();
		}

		public Task<IEnumerable<TlsRecord>> ReceiveAsync([NotNull] AsyncOptions asyncOptions)
		{
			Task<IEnumerable<TlsRecord>> task;
			// Refuses a second receive while one is still pending, so the shared receive buffer is
			// never written by two reads at once.
			if (!_receiveTask.TrySet(() => ReceiveAsyncCore(asyncOptions), true, false, false, out task))
				throw new InvalidOperationException("An existing receive operation is pending.");

			return task;
		}

		private async Task<IEnumerable<TlsRecord>> ReceiveAsyncCore(AsyncOptions asyncOptions)
		{
			asyncOptions.ThrowIfCancellationRequested();

			ThrowIfDisposed();
			ThrowIfFaulted();

			var records = new List<TlsRecord>();
			var plaintext = await ReceiveOneAsync(asyncOptions);

			if (plaintext.Type == TlsRecordType.Handshake)
			{
				// Compares the first message's declared length with the fragment size. A larger
				// fragment is split, a smaller one is topped up from later records, and an exact
				// match falls through to a single record.
				var handshakeLength = TlsHandshake.GetLength(plaintext.Fragment);
				if (plaintext.Fragment.Length > (TlsHandshake.HeaderLength + handshakeLength))
				{
					// Multiple handshake messages per record
					var position = 0;
					// With header size H and two messages of 10 and 20 bytes, the fragment is
					// 2H+30. The first pass takes H+10, leaving H+20, and the second takes H+20,
					// leaving 0.
					var remainingLength = plaintext.Fragment.Length;
					while (remainingLength > 0)
					{
						if (remainingLength < TlsHandshake.HeaderLength)
							throw new TlsAlertException(TlsAlert.RecordOverflow);

						var fragment = plaintext.Fragment.Skip(position);
						handshakeLength = TlsHandshake.GetLength(fragment);
						// A negative length or one reaching past the bytes left would read outside
						// the fragment, so both are rejected.
						if (handshakeLength < 0 || handshakeLength > remainingLength - TlsHandshake.HeaderLength)
							throw new TlsAlertException(TlsAlert.RecordOverflow);

						records.Add(new TlsRecord(TlsRecordType.Handshake, plaintext.ProtocolVersion, fragment.Take(TlsHandshake.HeaderLength + handshakeLength)));

						position += TlsHandshake.HeaderLength + handshakeLength;
						remainingLength -= TlsHandshake.HeaderLength + handshakeLength;
					}

					return records;
				}

				if (plaintext.Fragment.Length < (TlsHandshake.HeaderLength + handshakeLength))
				{
					// Fragmented handshake message (allow multiple records)
					var remainingLength = TlsHandshake.HeaderLength + handshakeLength - plaintext.Fragment.Length;
					// Counts the bytes still owed by the message. Each later record must also be a
					// handshake, and all fragments are concatenated into one record.
					var handshakes = new List<TlsRecord> { plaintext };
					while (remainingLength > 0)
					{
						var record = await ReceiveOneAsync(asyncOptions);
						if (record.Type != TlsRecordType.Handshake)
							throw new TlsAlertException(TlsAlert.UnexpectedMessage);

						handshakes.Add(record);
						remainingLength -= record.Fragment.Length;
					}

					return new[]
					{
						new TlsRecord(plaintext.Type, plaintext.ProtocolVersion, Bytes.Concat(handshakes.Select(x => x.Fragment)))
					};
				}
			}

			return new[] { plaintext };
		}

		private async Task<TlsRecord> ReceiveOneAsync(AsyncOptions asyncOptions)
		{
			try
			{
				// Loops because ReadAsync may return fewer bytes than asked for. A zero read means
				// the peer closed mid-record.
				var remaining = TlsRecord.HeaderLength;
				var offset = 0;
				while (remaining > 0)
				{
					ThrowIfDisposed();
					ThrowIfFaulted();

					var read = await _innerStream.ReadAsync(_receiveBuffer, offset, remaining, asyncOptions.CancellationToken);
					if (read == 0)
						throw new EndOfStreamException();

					remaining -= read;
					offset += read;
				}

				var length = TlsRecord.GetLength(_receiveBuffer);
				// Rejecting bodies longer than MaxRecordLength - HeaderLength keeps header
				// plus body inside _receiveBuffer, since the body is read in at offset
				// HeaderLength.
				if (length > TlsRecord.MaxRecordLength - TlsRecord.HeaderLength)
					throw new TlsAlertException(TlsAlert.RecordOverflow);

				remaining = length;
				offset = TlsRecord.HeaderLength;
				while (remaining > 0)
				{
					ThrowIfDisposed();
					ThrowIfFaulted();

					var read = await _innerStream.ReadAsync(_receiveBuffer, offset, remaining, asyncOptions.CancellationToken);
					if (read == 0)
						throw new EndOfStreamException();

					remaining -= read;
					offset += read;
				}

				// Parses the header and body now held in the buffer into a record before it is
				// decrypted under the next sequence number.
				var ciphertext = Binary.Read(TlsRecord.Read, _receiveBuffer);
				var compressed = _decryptor.Decrypt(_decryptorSequenceNumber.Increment(), ciphertext);
				// The compressed form may exceed the plaintext limit by up to 1024 bytes before
				// the decompressed size is checked again.
				if (compressed.Fragment.Length > (TlsRecord.MaxPlaintextFragmentLength + 1024))
					throw new TlsAlertException(TlsAlert.RecordOverflow);
				var plaintext = _decompressor.Decompress(compressed);
				if (plaintext.Fragment.Length > TlsRecord.MaxPlaintextFragmentLength)
					throw new TlsAlertException(TlsAlert.RecordOverflow);
				return plaintext;
			}
			catch (Exception ex)
			{
				// If the root cause is an ObjectDisposedException, that exception both faults the
				// object and is rethrown in place of the wrapper. Otherwise the original is
				// faulted and rethrown.
				var originalObjectDisposedException = ExceptionExtensions.GetRootException(ex) as ObjectDisposedException;
				Faultable.TryFault(originalObjectDisposedException ?? ex);
				if (originalObjectDisposedException != null)
					ExceptionExtensions.Throw(originalObjectDisposedException);
				throw;
			}
		}

		public Task SendAsync([NotNull] TlsRecord plaintext, [NotNull] AsyncOptions asyncOptions)
		{
			Task task;
			if (!_sendTask.TrySet(() => SendAsyncCore(plaintext, asyncOptions), true, false, false, out task))
				throw new InvalidOperationException("An existing send operation is pending.");

			return task;
		}

		private async Task SendAsyncCore(TlsRecord plaintext, AsyncOptions asyncOptions)
		{
			// Pieces are awaited one by one so they reach the stream in order and the send buffer
			// is reused between them.
			foreach (var fragment in Fragment(plaintext))
				await SendOneAsync(fragment, asyncOptions);
		}

		private static IEnumerable<TlsRecord> Fragment(TlsRecord plaintext)
		{
			// A plaintext that already fits is sent as is, with no copy.
			if (plaintext.Fragment.Length <= TlsRecord.MaxPlaintextFragmentLength)
			{
				yield return plaintext;

				yield break;
			}
			var remainingLength = plaintext.Fragment.Length;
			var offset = 0;
			// Pieces start at 0, M, 2M and so on, where M is MaxPlaintextFragmentLength. A fragment of
			// 2M+5 bytes gives three pieces, the last of 5 bytes. remainingLength turns negative after
			// the last piece, which ends the loop.
			while (remainingLength > 0)
			{
				var output = new TlsRecord(plaintext.Type, plaintext.ProtocolVersion, plaintext.Fragment.Range(offset, Math.Min(remainingLength, TlsRecord.MaxPlaintextFragmentLength)));

				offset += TlsRecord.MaxPlaintextFragmentLength;
				remainingLength -= TlsRecord.MaxPlaintextFragmentLength;

				yield return output;
			}
		}

		private async Task SendOneAsync(TlsRecord plaintext, AsyncOptions asyncOptions)
		{
			asyncOptions.ThrowIfCancellationRequested();

			ThrowIfDisposed();
			ThrowIfFaulted();

			try
			{
				// The compressed size is checked first. The encrypted record must then fit in the
				// send buffer after its header.
				var compressed = _compressor.Compress(plaintext);
				if (compressed.Fragment.Length > (TlsRecord.MaxPlaintextFragmentLength + 1024))
					throw new TlsAlertException(TlsAlert.RecordOverflow);

				var ciphertext = _encryptor.Encrypt(_encryptorSequenceNumber.Increment(), compressed);
				if (ciphertext.Fragment.Length > TlsRecord.MaxRecordLength - TlsRecord.HeaderLength)
					throw new TlsAlertException(TlsAlert.RecordOverflow);

				// Serializes the header and encrypted body into the send buffer, then writes
				// exactly ciphertext.Length bytes.
				ciphertext.Write(_sendBuffer);
				await _innerStream.WriteAsync(_sendBuffer, 0, ciphertext.Length, asyncOptions.CancellationToken);
			}
			catch (Exception ex)
			{
				var originalObjectDisposedException = ExceptionExtensions.GetRootException(ex) as ObjectDisposedException;
				Faultable.TryFault(originalObjectDisposedException ?? ex);
				if (originalObjectDisposedException != null)
					ExceptionExtensions.Throw(originalObjectDisposedException);
				throw;
			}
		}

		private void ThrowIfReceiveInProgress()
		{
			// A receive is only considered finished once the last started operation has completed.
			if (!_receiveTask.IsCompleted)
				throw new InvalidOperationException("A receive operation is currently in progress.");
		}

		private void ThrowIfSendInProgress()
		{
			if (!_sendTask.IsCompleted)
				throw new InvalidOperationException("A send operation is currently in progress.");
		}
	}
}
