/*
 * Base class for a stanza stream that runs an open/close lifecycle around abstract core operations
 * that subclasses supply. Each public method checks disposal, fault and State, then awaits the
 * matching Core method. OpenAsync and CloseAsync move State through Opening to Open and through
 * Closing to Closed, checking and changing it under SyncRoot. ReadAsync validates every received
 * stanza, rewrites its addresses by stream kind, and stamps its read time and culture. Each
 * constructor registers a callback that sets State to Faulted.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Streams
{
	public abstract class XStream : FaultableDisposableObject, IXStream
	{
		/// <summary>
		/// Set once OpenAsync completes and never cleared, so ThrowIfNeverOpen still passes after
		/// State has moved on to Closing or Closed.
		/// </summary>
		bool _wasOpened;

		protected abstract Task CloseAsyncCore (
			XStreamError streamError,
			AsyncOptions asyncOptions
			);

		protected abstract Task OpenAsyncCore (
			AsyncOptions<XStreamOpenProgressInfo> asyncOptions
			);

		[return : NotNull]
		protected abstract Task<IEnumerable<XStanza>> ReadAsyncCore (
			[GreaterThan(0)] int count,
			AsyncOptions asyncOptions
			);

		protected abstract Task WaitUntilRemoteClosedAsyncCore (
			AsyncOptions asyncOptions
			);

		protected abstract Task WriteAsyncCore (
			[NotNull] IEnumerable<XStanza> stanzas,
			AsyncOptions asyncOptions
			);

		public abstract XId From
		{
			get;
		}

		public abstract string Id
		{
			get;
		}

		public XPropertyCollection Properties
		{
			get;
		}

		protected object SyncRoot
		{
			get;
		} = new object ();

		public abstract CultureInfo LanguageCulture
		{
			get;
		}

		public abstract XId To
		{
			get;
		}

		public abstract XStreamVersion Version
		{
			get;
		}

		protected XStream ([NotNull] XPropertyCollection propertyCollection)
		{
			Properties = propertyCollection;
			
			Faultable.OnFaulted (_ => State = XStreamState.Faulted);
		}

		protected XStream ([NotNull] IXStream wrappedStream)
		{
			Properties = wrappedStream.Properties;

			Faultable.OnFaulted (_ => State = XStreamState.Faulted);
			Faultable.TryFaultWith (wrappedStream);
		}

		protected XStream ()
		{
			Properties = new XConcurrentPropertyCollection ();

			Faultable.OnFaulted (_ => State = XStreamState.Faulted);
		}

		protected void ThrowIfNeverOpen ()
		{
			if (_wasOpened == false)
				throw new InvalidOperationException ("XStream must have been in the 'Open' state.");
		}

		protected void ThrowIfNotClosable ()
		{
			// Relies on the declared order of XStreamState: every state ordered at or before Open
			// passes.
			if (State > XStreamState.Open)
				throw new InvalidOperationException ("XStream is not in a closable state.");
		}

		protected void ThrowIfNotClosing ()
		{
			if (State != XStreamState.Closing)
				throw new InvalidOperationException ("XStream must be in the 'Closing' state.");
		}

		protected void ThrowIfNotCreated ()
		{
			if (State != XStreamState.Created)
				throw new InvalidOperationException ("XStream must be in the 'Created' state.");
		}

		protected void ThrowIfNotOpen ()
		{
			if (State != XStreamState.Open)
				throw new InvalidOperationException ("XStream must be in the 'Open' state.");
		}

		protected void ThrowIfNotOpening ()
		{
			if (State != XStreamState.Opening)
				throw new InvalidOperationException ("XStream must be in the 'Opening' state.");
		}

		protected void ThrowIfNotReadable ()
		{
			// The range is inclusive, so reads are allowed while Open, Closing or Closed, given
			// that enum order.
			if (State < XStreamState.Open || State > XStreamState.Closed)
				throw new InvalidOperationException ("XStream is not in a readable state.");
		}

		protected void ThrowIfNotRemoteClosable ()
		{
			// Waiting for the remote close is only allowed once the local close has reached
			// Closed.
			if (State != XStreamState.Closed)
				throw new InvalidOperationException ("XStream is not in a remote closable state.");
		}

		protected void ThrowIfNotWritable ()
		{
			if (State != XStreamState.Open)
				throw new InvalidOperationException ("XStream is not in a writable state.");
		}

		public async Task CloseAsync (
			XStreamError streamError,
			AsyncOptions asyncOptions)
		{
			ThrowIfDisposed ();
			ThrowIfFaulted ();

			// The check and the change share one lock, so two concurrent callers cannot both pass.
			// The Core call is awaited outside the lock, because a lock cannot span an await. If
			// CloseAsyncCore throws, State stays Closing.
			lock (SyncRoot.CheckLock ()) {
				ThrowIfNotClosable ();

				State = XStreamState.Closing;
			}

			await CloseAsyncCore (streamError, asyncOptions);

			lock (SyncRoot.CheckLock ())
				State = XStreamState.Closed;
		}

		public async Task OpenAsync (AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
		{
			ThrowIfDisposed ();
			ThrowIfFaulted ();

			lock (SyncRoot.CheckLock ()) {
				ThrowIfNotCreated ();

				State = XStreamState.Opening;
			}

			// If this throws, State stays Opening and _wasOpened stays false.
			await OpenAsyncCore (asyncOptions);

			lock (SyncRoot.CheckLock ()) {
				_wasOpened = true;

				State = XStreamState.Open;
			}
		}

		public async Task<IEnumerable<XStanza>> ReadAsync ([GreaterThan(0)] int count, AsyncOptions asyncOptions)
		{
			ThrowIfDisposed ();
			ThrowIfFaulted ();
			ThrowIfNotReadable ();

			var stanzas = await ReadAsyncCore (count, asyncOptions);
			// An empty batch returns a new empty sequence and skips all validation.
			if (stanzas.IsEmpty ())
				return Enumerable.Empty<XStanza> ();

			foreach (var stanza in stanzas) {
				// Validate the received stanza is in the proper namespace for the protocol version.
				XValidate.Stream.IsStanzaNamespace (stanza, XStreamErrors.UnsupportedStanzaType);

				// On a server-to-server stream, both addresses must be present and neither is
				// rewritten.
				if (From.IsServer && To.IsServer) {
					// Validate the stanza addressing is correct for a server-to-server stream.
					XValidate.Stream.IsNotNull (() => stanza.To, XStreamErrors.ImproperAddressing);

					XValidate.Stream.IsNotNull (() => stanza.From, XStreamErrors.ImproperAddressing);
				} else {
					XValidate.Stream.IsValid (() => stanza.To);
					XValidate.Stream.IsValid (() => stanza.From);

					// Normalize the To and From addresses to make it easier for the messge handler, which also allows us to validate them already.
					if (To.IsAccount == true) {
						// A From sent on an account stream must match To: a bare From must equal
						// To's bare form, and a full From must equal To. With To a@b/r, a@b and
						// a@b/r pass, but a@b/s throws InvalidFrom. From is then set to To, and a
						// message with no To is addressed to the bare stream From.
						if (stanza.From != null)
							if ((stanza.From.IsBare && stanza.From != To.ToBare ()) || (stanza.From.IsFull && stanza.From != To))
								throw new XStreamErrorException (XStreamErrors.InvalidFrom);

						stanza.From = To;

						if (stanza.To == null && stanza.IsMessage == true)
							stanza.To = From.ToBare ();
					} else {
						// On other streams, To becomes the stream's From. A missing From, or one
						// equal to the bare stream From, marks the stanza as from the connected
						// account.
						stanza.To = From;

						if (stanza.From == null || stanza.From == From.ToBare ()) {
							stanza.From = From.ToBare ();
							stanza.IsFromConnectedAccount = true;
						}
					}
				}

				stanza.ReadAt = Time.UtcNow;

				// An empty language or one matching the stream uses the stream culture. An unknown
				// culture name also falls back to it, so the read does not fail.
				if (String.IsNullOrEmpty (stanza.Language) || stanza.Language == LanguageCulture.Name) {
					stanza.StreamLanguageCulture = LanguageCulture;
				} else {
					try {
						stanza.StreamLanguageCulture = CultureInfo.GetCultureInfo (stanza.Language);
					} catch (CultureNotFoundException) {
						stanza.StreamLanguageCulture = LanguageCulture;
					}
				}
			}

			return stanzas;
		}

		public async Task WaitUntilRemoteClosedAsync (AsyncOptions asyncOptions)
		{
			ThrowIfDisposed ();
			ThrowIfFaulted ();
			ThrowIfNotRemoteClosable ();

			await WaitUntilRemoteClosedAsyncCore (asyncOptions);
		}

		public async Task WriteAsync ([NotNull] IEnumerable<XStanza> stanzas, AsyncOptions asyncOptions)
		{
			ThrowIfDisposed ();
			ThrowIfFaulted ();
			ThrowIfNotWritable ();

			// ??= keeps any write time already set on a stanza.
			stanzas.ForEach (x => x.WroteAt ??= Time.UtcNow);

			await WriteAsyncCore (stanzas, asyncOptions);
		}

		public XStreamState State
		{
			get;
			protected set;
		}
	}
}
