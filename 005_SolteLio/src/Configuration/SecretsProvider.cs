/*
 * Defines the abstract contract for secret stores keyed by non-empty names, plus a shared
 * read-only Null instance.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
	public abstract class SecretsProvider : ObservablePropertyObject, ISecretsProvider
	{
		/// <summary>
		/// Shared empty provider: every lookup misses with a null value, and any write throws
		/// NotSupportedException, in line with IsReadOnly being true.
		/// </summary>
		public static readonly SecretsProvider Null = new NullSecretsProvider();

		private class NullSecretsProvider : SecretsProvider
		{
			public override bool IsReadOnly => true;
			
			public override void ClearValue([NotEmpty] string name)
			{
				throw new NotSupportedException();
			}

			public override void SetValue([NotEmpty] string name, string value)
			{
				throw new NotSupportedException();
			}

			public override bool TryGetValue([NotEmpty] string name, out string value)
			{
				value = null;
				return false;
			}
		}
		
		public abstract bool IsReadOnly { get; }

		public abstract void ClearValue([NotEmpty] string name);

		public abstract void SetValue([NotEmpty] string name, string value);
		
		public abstract bool TryGetValue([NotEmpty] string name, out string value);
	}
}
