/*
 * Layers secrets set at runtime in an in-memory dictionary over a wrapped provider, which is only
 * read and never written. A local entry hides the wrapped value until it is cleared.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using SolteLio.Collections.Concurrent;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public class OverrideSecretsProvider : SecretsProvider
	{
		private readonly ConcurrentDictionary<string, string> _secrets;
		private readonly ISecretsProvider _secretsProvider;

		public OverrideSecretsProvider([NotNull] ISecretsProvider settingsProvider)
		{
			_secrets = new ConcurrentDictionary<string, string>();
			_secretsProvider = settingsProvider;
		}

		public override bool IsReadOnly => false;
		
		public override void ClearValue([NotEmpty] string name)
		{
			_secrets.Remove(name);
		}

		public override void SetValue([NotEmpty] string name, string value)
		{
			_secrets[name] = value;
		}

		public override bool TryGetValue([NotEmpty] string name, out string value)
		{
			// A stored null still counts as found, so it hides the wrapped value instead of
			// falling through.
			return (_secrets.TryGetValue(name, out value)) || (_secretsProvider.TryGetValue(name, out (value)));
		}
	}
}
