// What the tests share: the "Dispatchers.Main" collection, an inline dispatcher, the table fakes of
// the services a test does not exercise (Fake<T>, F<T>), the query a client call sends (SentQueryAsync) and a wait for a state (Until).
namespace SolteLio.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Linq;
	using System.Reflection;
	using System.Threading.Tasks;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Channels;
	using SolteLio.Messaging.Stanzas;
	using SolteLio.Threading;
	using Xunit;

	// The services dispatch through the global Dispatchers.Main, which other tests swap, and the apps start on it: these run alone.
	[CollectionDefinition("Dispatchers.Main", DisableParallelization = true)]
	public class DispatchersMainCollection { }

	public static class TestSupport
	{
		internal sealed class InlineDispatcher : Dispatcher
		{
			protected override bool IsCurrentThread => true;
			public override void BeginInvoke(Action action) => action();
		}

		// An interface answering from the table; its PropertyChanged and any IDisposable it hands out are inert.
		internal static T F<T>(params (string, Func<object[], object>)[] answers) where T : class
		{
			var table = new Dictionary<string, Func<object[], object>> { ["PropertyChanged"] = _ => Observable.Never<string>() };
			foreach (var (name, answer) in answers) table[name] = answer;
			return Fake<T>.Create(table).Item1;
		}

		// The query a client call sends over a memory channel whose server end answers every query with an empty result.
		internal static async Task<XQuery> SentQueryAsync(Func<IXChannel, Task> call)
		{
			using var channel = new XMemoryChannel((XId)"alice@example.com/phone", (XId)"example.com");
			XQuery received = null;
			using var responder = channel.Endpoint2.AddResponder(_ => true, response =>
			{
				received = response.Request;
				response.SetResult();
			});
			await call(channel.Endpoint1);
			return received;
		}

		internal static async Task Until(Func<bool> condition)
		{
			for (var i = 0; i < 200 && !condition(); i++) await Task.Delay(25);
			Assert.True(condition());
		}
	}

	/// <summary>
	/// An interface whose members answer from a table by member name (getters by property name);
	/// unlisted members return the default value. Calls are recorded by name. A deep fake answers
	/// unlisted interface members with deep fakes of their own (kept per member), IDisposable with
	/// an empty one, tasks as completed, and PropertyChanged with a subject that Raise feeds.
	/// </summary>
	public class Fake<T> : DispatchProxy where T : class
	{
		private Dictionary<string, Func<object[], object>> _answers;
		private bool _deep;
		private readonly Dictionary<string, object> _members = new Dictionary<string, object>();
		private readonly System.Reactive.Subjects.Subject<string> _propertyChanged = new System.Reactive.Subjects.Subject<string>();

		public List<string> Calls { get; } = new List<string>();

		public static (T, Fake<T>) Create(Dictionary<string, Func<object[], object>> answers = null, bool deep = false)
		{
			var proxy = Create<T, Fake<T>>();
			var fake = (Fake<T>)(object)proxy;
			fake._answers = answers ?? new Dictionary<string, Func<object[], object>>();
			fake._deep = deep;
			return (proxy, fake);
		}

		public static T Deep(Dictionary<string, Func<object[], object>> answers = null) => Create(answers, true).Item1;

		/// <summary>Tells the subscribers of a deep fake's PropertyChanged that the property changed.</summary>
		public void Raise(string propertyName) => _propertyChanged.OnNext(propertyName);

		protected override object Invoke(MethodInfo method, object[] args)
		{
			var name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
			lock (Calls)
				Calls.Add(name);
			if (_answers.TryGetValue(name, out var answer))
				return answer(args);
			var type = method.ReturnType;
			if (_deep)
			{
				if (name == "PropertyChanged" && type == typeof(IObservable<string>))
					return _propertyChanged;
				if (type == typeof(IDisposable))
					return System.Reactive.Disposables.Disposable.Empty;
				if (type == typeof(System.Threading.Tasks.Task))
					return System.Threading.Tasks.Task.CompletedTask;
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Threading.Tasks.Task<>))
					return typeof(System.Threading.Tasks.Task).GetMethod("FromResult").MakeGenericMethod(type.GetGenericArguments()[0])
						.Invoke(null, new[] { Default(type.GetGenericArguments()[0]) });
				if (type.IsInterface && !type.IsGenericType || type.IsInterface && type.GetGenericTypeDefinition() == typeof(IObservable<>))
					lock (_members)
					{
						if (!_members.TryGetValue(name, out var member))
							_members[name] = member = typeof(Fake<>).MakeGenericType(type).GetMethod("Deep").Invoke(null, new object[] { null });
						return member;
					}
			}
			return Default(type);
		}

		private static object Default(Type type) => type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
	}
}
