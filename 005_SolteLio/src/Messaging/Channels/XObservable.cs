/*
 * Supplies a shared placeholder observable whose Stanzas sequence is Observable.Empty, so
 * subscribers get completion at once and never receive a stanza.
 */
using System;
using System.Reactive.Linq;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels
{
	public static class XObservable
	{
		public static readonly IXObservable Null = new NullObservable();

		private class NullObservable : IXObservable
		{
			public IObservable<XStanza> Stanzas { get; } = Observable.Empty<XStanza>();
		}
	}
}
