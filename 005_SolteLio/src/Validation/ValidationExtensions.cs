using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SolteLio.Validation
{
	/// <summary>
	/// Starts a check of an argument in the form <c>argument.Validate().Value()</c>; the argument's
	/// name is taken from the caller's expression.
	/// </summary>
	[DebuggerStepThrough]
	public static class ValidationExtensions
	{
		public static ArgumentValidation<T> Validate<T>(this T value, [CallerArgumentExpression(nameof(value))] string name = null)
		{
			return new ArgumentValidation<T>(value, name);
		}
	}

	/// <summary>
	/// An argument and its name, waiting to be checked.
	/// </summary>
	[DebuggerStepThrough]
	public readonly struct ArgumentValidation<T>
	{
		private readonly string _name;
		private readonly T _value;

		public ArgumentValidation(T value, string name)
		{
			_value = value;
			_name = name;
		}

		/// <summary>
		/// Throws ArgumentNullException naming the argument when it has no value; otherwise returns it.
		/// </summary>
		public T Value()
		{
			return global::Validate.Argument.IsNotNull(_value, _name);
		}
	}
}
