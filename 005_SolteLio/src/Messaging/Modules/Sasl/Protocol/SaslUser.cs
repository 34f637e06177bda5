/*
 * Describes an authenticated account: its id together with a disabled flag, or with redirect URIs,
 * or redirect URIs alone without an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class SaslUser
	{
		public SaslUser([NotNull] XAccountId id, Boolean isDisabled)
		{
			Id = id;
			IsDisabled = isDisabled;
		}

		public SaslUser([NotNull] XAccountId id, [NotNull] IEnumerable<Uri> redirectUris)
		{
			Id = id;
			RedirectUris = redirectUris;
		}

		public SaslUser([NotNull] IEnumerable<Uri> redirectUris)
		{
			RedirectUris = redirectUris;
		}

		public XAccountId Id { get; }

		public Boolean IsDisabled { get; }

		/// <summary>
		/// Defaults to an empty sequence, so it is not null when the id-and-flag constructor is
		/// used.
		/// </summary>
		public IEnumerable<Uri> RedirectUris { get; } = Enumerable.Empty<Uri>();
	}
}
