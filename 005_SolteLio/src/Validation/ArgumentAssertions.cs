using System;
using System.Diagnostics;
using SolteLio.Messaging;

namespace SolteLio.Validation
{
	/// <summary>
	/// The checks reached through <c>Argument.Assert</c>: the value comes first and the parameter
	/// name last, as in the contract attributes they restate in the method body.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class ArgumentAssertions
	{
		private readonly ArgumentValidator _argument;

		internal ArgumentAssertions(ArgumentValidator argument)
		{
			_argument = argument;
		}

		public void NotNull<T>([ValidatedNotNull] T value, string name) => _argument.IsNotNull(value, name);

		public void NotNullOrEmpty([ValidatedNotNull] string value, string name) => _argument.IsNotEmpty(name, value);

		/// <summary>
		/// Refuses null, and a protocol object that fails its own check (as <see cref="XValidAttribute"/>
		/// without a context does).
		/// </summary>
		public void Valid([ValidatedNotNull] IXArgumentValidate value, string name)
		{
			_argument.IsNotNull(value, name);
			value.ArgumentValidate(null);
		}
	}
}
