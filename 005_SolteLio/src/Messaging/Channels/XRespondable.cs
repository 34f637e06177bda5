/*
 * Supplies a shared respondable that discards every responder and returns Disposable.Null as the
 * registration handle.
 */
using System;
using SolteLio.Diagnostics;

namespace SolteLio.Messaging.Channels
{
	public static class XRespondable
	{
		public static readonly IXRespondable Null = new NullRespondable();

		private class NullRespondable : IXRespondable
		{
			public IDisposable AddResponder(IXResponder responder)
				=> Disposable.Null;
		}
	}
}
