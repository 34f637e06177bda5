namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;

	/// <summary>
	/// An interface whose members answer from a table by member name (getters by property name);
	/// unlisted members return the default value. Calls are recorded by name.
	/// </summary>
	public class Fake<T> : DispatchProxy where T : class
	{
		private Dictionary<string, Func<object[], object>> _answers;

		public List<string> Calls { get; } = new List<string>();

		public static (T, Fake<T>) Create(Dictionary<string, Func<object[], object>> answers = null)
		{
			var proxy = Create<T, Fake<T>>();
			var fake = (Fake<T>)(object)proxy;
			fake._answers = answers ?? new Dictionary<string, Func<object[], object>>();
			return (proxy, fake);
		}

		protected override object Invoke(MethodInfo method, object[] args)
		{
			var name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
			Calls.Add(name);
			if (_answers.TryGetValue(name, out var answer))
				return answer(args);
			return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
		}
	}
}
