using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

using SolteLio.Validation;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging
{
	/// <summary>
	/// A typed view over one XML element: attributes and child elements are read and written through
	/// the element itself, so the view and the element never disagree.
	/// </summary>
	public abstract class XFragment : ISealable, IXArgumentValidate, IDeepCloneable<XFragment>
	{
		/// <summary>
		/// Compares whole elements, names, attributes and content alike; two nulls are equal.
		/// </summary>
		public static readonly IEqualityComparer<XElement> ElementEqualityComparer = XNode.EqualityComparer;

		private XElement _element;
		private volatile bool _isSealed;

		/// <summary>
		/// Initializes a new fragment over a new, empty element of the given name.
		/// </summary>
		protected XFragment(XName name)
		{
			// A kind without a single root name (a stanza) gets its element only through a cast.
			if (name != null)
				_element = new XElement(name);
		}

		public static XBuilder<XFragment> Build => XBuilder<XFragment>.Instance;

		/// <summary>
		/// Gets the underlying XML element.
		/// </summary>
		public XElement Element => _element;

		/// <summary>
		/// Gets a value indicating whether the fragment has been sealed.
		/// </summary>
		public bool IsSealed => _isSealed;

		/// <summary>
		/// Gets the argument validator the <see cref="ArgumentValidate"/> overrides check with.
		/// </summary>
		protected static ArgumentValidator Argument => Validate.Argument;

		public static implicit operator XElement(XFragment value)
		{
			return value?.Element;
		}

		/// <summary>
		/// Wraps <paramref name="element"/> after checking its name; <see langword="null"/> gives <see langword="null"/>.
		/// </summary>
		/// <exception cref="XmlException">The element has another name.</exception>
		public static T Cast<T>(XElement element, XName name)
			where T : XFragment, new()
		{
			if (element == null)
				return null;
			if (name != null && element.Name != name)
				throw new XmlException($"Element '{element.Name}' is not a '{name}'.");
			return Create<T>(element);
		}

		public static T Cast<T>(XElement element)
			where T : XFragment, new()
		{
			return Cast<T>(element, XFragmentInfo<T>.XName);
		}

		/// <summary>
		/// Wraps <paramref name="element"/> without checking its name.
		/// </summary>
		public static T Create<T>(XElement element)
			where T : XFragment, new()
		{
			if (element == null)
				return null;
			var fragment = new T();
			fragment._element = element;
			return fragment;
		}

		public static XName GetXName<T>()
		{
			return XFragmentInfo<T>.XName;
		}

		/// <summary>
		/// Gets the member path of an expression such as <c>() => query.Form.Fields</c> as "Form.Fields",
		/// from the first member after the captured object.
		/// </summary>
		public static string GetPath(LambdaExpression expression)
		{
			var names = new List<string>();
			for (var member = expression?.Body as MemberExpression; member != null; member = member.Expression as MemberExpression)
			{
				// The closure field that holds the captured object is not part of the path.
				if (member.Expression is ConstantExpression)
					break;
				names.Insert(0, member.Member.Name);
			}
			return string.Join(".", names);
		}

		public virtual void ArgumentValidate(string context)
		{
		}

		/// <summary>
		/// Duplicates the fragment over a copy of its element; the copy is not sealed.
		/// </summary>
		public XFragment DeepClone()
		{
			var clone = (XFragment)MemberwiseClone();
			clone._element = new XElement(_element);
			clone._isSealed = false;
			return clone;
		}

		/// <summary>
		/// Detaches the element from its parent.
		/// </summary>
		public void Remove()
		{
			CheckSealed();
			_element.Remove();
		}

		public void Seal()
		{
			_isSealed = true;
		}

		public override string ToString()
		{
			return _element?.ToString(SaveOptions.DisableFormatting);
		}

		public string ToString(SaveOptions options)
		{
			return _element?.ToString(options);
		}

		#region Get

		/// <summary>
		/// Gets the first child of the fragment kind <typeparamref name="T1"/>, or <see langword="null"/>.
		/// </summary>
		public T1 Get<T1>()
			where T1 : XFragment, new()
		{
			return Create<T1>(_element.Element(XFragmentInfo<T1>.XName));
		}

		/// <summary>
		/// Gets the attribute <paramref name="name"/> as a <typeparamref name="T1"/>; an absent attribute
		/// gives the default value.
		/// </summary>
		public T1 Get<T1>(XName name)
		{
			return Converter<T1>.FromString(_element.Attribute(name)?.Value);
		}

		public IEnumerable<T1> GetAll<T1>()
			where T1 : XFragment, new()
		{
			return _element.Elements(XFragmentInfo<T1>.XName).Select(Create<T1>).ToArray();
		}

		/// <summary>
		/// Gets the text of each child element <paramref name="name"/> as a <typeparamref name="T1"/>.
		/// </summary>
		public IEnumerable<T1> GetAll<T1>(XName name)
		{
			return _element.Elements(name).Select(x => Converter<T1>.FromString(x.Value)).ToArray();
		}

		/// <summary>
		/// Gets the children outside <paramref name="ns"/>.
		/// </summary>
		public IEnumerable<XElement> GetAllOther(XNamespace ns)
		{
			return _element.Elements().Where(x => x.Name.Namespace != ns).ToArray();
		}

		/// <summary>
		/// Gets the attribute <paramref name="name"/> converted once and kept with the attribute until
		/// its text changes.
		/// </summary>
		public T1 GetCached<T1>(XName name, Func<string, T1> convert)
		{
			var attribute = _element.Attribute(name);
			if (attribute == null)
				return default(T1);
			var cached = attribute.Annotation<Cached<T1>>();
			if (cached == null || cached.Text != attribute.Value)
			{
				attribute.RemoveAnnotations<Cached<T1>>();
				cached = new Cached<T1>(attribute.Value, convert(attribute.Value));
				attribute.AddAnnotation(cached);
			}
			return cached.Value;
		}

		/// <summary>
		/// Gets whether the flag element <paramref name="name"/> is present, whatever it holds.
		/// </summary>
		protected bool GetExists(XName name)
		{
			return _element.Element(name) != null;
		}

		/// <summary>
		/// Gets whether the attribute <paramref name="name"/> is present, whatever it holds.
		/// </summary>
		protected bool HasAttr(XName name)
		{
			return _element.Attribute(name) != null;
		}

		public bool HasElem(XName name)
		{
			return _element.Element(name) != null;
		}

		public XElement GetElem(XName name)
		{
			return _element.Element(name);
		}

		/// <summary>
		/// Gets the text of the child element <paramref name="name"/> as a <typeparamref name="T1"/>.
		/// </summary>
		public T1 GetElem<T1>(XName name)
		{
			return Converter<T1>.FromString(_element.Element(name)?.Value);
		}

		/// <summary>
		/// Gets the first child in <paramref name="ns"/> or in one of <paramref name="others"/>.
		/// </summary>
		public XElement GetFirst(XNamespace ns, params XNamespace[] others)
		{
			return _element.Elements().FirstOrDefault(x => x.Name.Namespace == ns || others.Contains(x.Name.Namespace));
		}

		/// <summary>
		/// Gets the first child outside <paramref name="ns"/> and <paramref name="others"/>.
		/// </summary>
		public XElement GetOther(XNamespace ns, params XNamespace[] others)
		{
			return _element.Elements().FirstOrDefault(x => x.Name.Namespace != ns && !others.Contains(x.Name.Namespace));
		}

		#endregion

		#region Set

		/// <summary>
		/// Sets the attribute <paramref name="name"/>; <see langword="null"/> removes it.
		/// </summary>
		public void Set<T1>(XName name, T1 value)
		{
			CheckSealed();
			_element.SetAttributeValue(name, value is string || value == null ? (object)value : ToText(value));
		}

		/// <summary>
		/// Replaces the child of the fragment kind <typeparamref name="T1"/>; <see langword="null"/> removes it.
		/// </summary>
		public virtual void Set<T1>(T1 value)
		{
			Set(XFragmentInfo<T1>.XName, (value as XFragment)?.Element);
		}

		/// <summary>
		/// Replaces the children of the fragment kind <typeparamref name="T1"/>; a kind without one
		/// root name (such as plain elements) replaces all the children.
		/// </summary>
		protected virtual void Set<T1>(IEnumerable<T1> value)
		{
			var elements = value?.Select(x => x is XFragment fragment ? fragment.Element : x as XElement);
			if (XFragmentInfo<T1>.XName == null)
				Set((elements ?? Enumerable.Empty<XElement>()).ToArray());
			else
				Set(XFragmentInfo<T1>.XName, elements);
		}

		/// <summary>
		/// Replaces the children <paramref name="name"/> with one element per value, holding its text.
		/// </summary>
		protected virtual void Set<T1>(XName name, IEnumerable<T1> value)
		{
			Set(name, ToElements(name, value));
		}

		/// <summary>
		/// Replaces all the children with <paramref name="elements"/>, in the given order; nulls are
		/// skipped, and a present child may be passed to keep it.
		/// </summary>
		protected void Set(params XElement[] elements)
		{
			CheckSealed();
			_element.ReplaceNodes(elements.Where(x => x != null).ToArray());
		}

		protected virtual void Set(XName name, params XElement[] elements)
		{
			Set(name, (IEnumerable<XElement>)elements);
		}

		protected virtual void Set(XName name, IEnumerable<XElement> elements)
		{
			CheckSealed();
			_element.Replace(name, (elements ?? Enumerable.Empty<XElement>()).ToArray());
		}

		/// <summary>
		/// Sets the child element <paramref name="name"/> holding the value's text; <see langword="null"/>
		/// removes it.
		/// </summary>
		protected virtual void SetElem<T1>(XName name, T1 value)
		{
			Set(name, ToElements(name, new[] { value }));
		}

		/// <summary>
		/// Adds the empty flag element <paramref name="name"/> in its ordered place, or removes it.
		/// </summary>
		/// <summary>
		/// Adds the empty flag element <paramref name="name"/> last, or removes it.
		/// </summary>
		protected void SetExists(XName name, bool value)
		{
			if (value != GetExists(name))
				Set(name, value ? new XElement(name) : null);
		}

		protected void SetExists(IEnumerable<XName> order, XName name, bool value)
		{
			if (value != GetExists(name))
				Set(order, name, value ? new XElement(name) : null);
		}

		protected void Set<T1>(IEnumerable<XName> order, T1 value)
		{
			Set(order, XFragmentInfo<T1>.XName, new[] { (value as XFragment)?.Element });
		}

		protected void Set<T1>(IEnumerable<XName> order, IEnumerable<T1> value)
		{
			Set(order, XFragmentInfo<T1>.XName, value?.Select(x => (x as XFragment)?.Element));
		}

		protected void Set<T1>(IEnumerable<XName> order, XName name, T1 value)
		{
			Set(order, name, ToElements(name, new[] { value }));
		}

		protected void Set<T1>(IEnumerable<XName> order, XName name, IEnumerable<T1> value)
		{
			Set(order, name, ToElements(name, value));
		}

		protected void Set(IEnumerable<XName> order, XName name, params XElement[] elements)
		{
			Set(order, name, (IEnumerable<XElement>)elements);
		}

		protected void Set(IEnumerable<XName> order, XName name, IEnumerable<XElement> elements)
		{
			CheckSealed();
			_element.Replace(order, name, elements);
		}

		#endregion

		/// <summary>
		/// A sealed fragment refuses every change made through it.
		/// </summary>
		protected void CheckSealed()
		{
			if (_isSealed)
				throw new InvalidOperationException("The fragment is sealed.");
		}

		private static IEnumerable<XElement> ToElements<T1>(XName name, IEnumerable<T1> value)
		{
			return value?.Where(x => x != null).Select(x => x as XElement ?? (x as XFragment)?.Element ?? new XElement(name, ToText(x))).ToArray();
		}

		/// <summary>
		/// Writes a value the way XML writes it (lower-case booleans, ISO dates), other values as their
		/// <see cref="object.ToString"/>.
		/// </summary>
		private static string ToText(object value)
		{
			return new XAttribute("x", value).Value;
		}

		private sealed class Cached<T1>
		{
			public Cached(string text, T1 value)
			{
				Text = text;
				Value = value;
			}

			public string Text { get; }

			public T1 Value { get; }
		}

		/// <summary>
		/// Reads a <typeparamref name="T1"/> from its text: through the conversions of
		/// <see cref="XAttribute"/> for the XML data types, else through a conversion operator from
		/// <see cref="string"/>, a static <c>Parse(string)</c>, or an enum's name.
		/// </summary>
		private static class Converter<T1>
		{
			public static readonly Func<string, T1> FromString = Find();

			private static Func<string, T1> Find()
			{
				var type = typeof(T1);
				if (type == typeof(string))
					return x => (T1)(object)x;

				var underlying = Nullable.GetUnderlyingType(type) ?? type;
				var fromAttribute = FindOperator(typeof(XAttribute), typeof(XAttribute), type);
				if (fromAttribute != null)
					return x => x == null ? default(T1) : (T1)Invoke(fromAttribute, new XAttribute("x", x));

				var fromString = FindOperator(underlying, typeof(string), underlying) ??
					underlying.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
				if (fromString != null)
					return x => x == null ? default(T1) : (T1)Invoke(fromString, x);

				if (underlying.IsEnum)
					return x => x == null ? default(T1) : (T1)Enum.Parse(underlying, x, true);

				return x => x == null ? default(T1) : (T1)Convert.ChangeType(x, underlying, System.Globalization.CultureInfo.InvariantCulture);
			}

			/// <summary>
			/// A conversion that refuses its text throws its own exception, not a reflection wrapper.
			/// </summary>
			private static object Invoke(MethodInfo method, object argument)
			{
				try
				{
					return method.Invoke(null, new[] { argument });
				}
				catch (TargetInvocationException e)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					throw;
				}
			}

			private static MethodInfo FindOperator(Type declaring, Type from, Type to)
			{
				return declaring.GetMethods(BindingFlags.Public | BindingFlags.Static)
					.FirstOrDefault(x => (x.Name == "op_Explicit" || x.Name == "op_Implicit") && x.ReturnType == to &&
						x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType == from);
			}
		}
	}
}
