using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// Wraps the stanza error element: a type (auth, cancel, continue, modify or wait), one defined
	/// condition, an optional text and an optional application-specific condition, written in the
	/// order listed by ElementOrder.
	/// </summary>
	public class XStanzaError : XFragment<XStanzaError>
	{
		private static readonly XName TypeName = "type";

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XStanzaNames.ErrorNamespace.Any(), XStanzaErrorText.XName, XStanzaNames.ErrorNamespace.Other() };

		public static readonly XName XName = XStanzaNames.Namespace.GetName("error");

		public static explicit operator XStanzaError(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// The application-specific condition, an element outside the stanza error namespace.
		/// </summary>
		public XElement ApplicationCondition
		{
			get => GetOther(XStanzaNames.ErrorNamespace);
			set => Set(XStanzaNames.ErrorNamespace.Other(), value);
		}

		/// <summary>
		/// The defined condition, the element in the stanza error namespace that is not the text.
		/// </summary>
		public XElement DefinedCondition
		{
			get => GetCondition();
			set => Set(XStanzaNames.ErrorNamespace.Any(), value);
		}

		/// <summary>
		/// The text of the &lt;text/&gt; element, or <see langword="null"/> without one.
		/// </summary>
		public string Description => Text?.Description;

		public XStanzaErrorText Text
		{
			get => Get<XStanzaErrorText>();
			set => Set(value);
		}

		public string Type
		{
			get => Get<string>(TypeName);
			set => Set(TypeName, value);
		}

		public bool ConditionEquals(XStanzaError other)
		{
			return ConditionEquals(other, XErrorConditionMatchOptions.None);
		}

		/// <summary>
		/// Two errors match when their defined conditions share a name and their application
		/// conditions share a name; an application condition on one side only matches with
		/// <see cref="XErrorConditionMatchOptions.AllowPartialMatch"/>. Type and text are never compared.
		/// </summary>
		public bool ConditionEquals(XStanzaError other, XErrorConditionMatchOptions options)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			if (!NameEquals(DefinedCondition, other.DefinedCondition))
				return false;

			var applicationCondition1 = ApplicationCondition;
			var applicationCondition2 = other.ApplicationCondition;
			if (applicationCondition1 == null || applicationCondition2 == null)
				return applicationCondition1 == applicationCondition2 || options.HasFlag(XErrorConditionMatchOptions.AllowPartialMatch);
			return applicationCondition1.Name == applicationCondition2.Name;
		}

		/// <summary>
		/// Returns a copy with <paramref name="applicationCondition"/> and leaves this one unchanged.
		/// </summary>
		public XStanzaError WithApplicationCondition(XElement applicationCondition)
		{
			var error = DeepClone();
			error.ApplicationCondition = applicationCondition;
			return error;
		}

		/// <summary>
		/// Returns a copy with the description and leaves this one unchanged. A null or empty
		/// description drops the text element rather than writing an empty one.
		/// </summary>
		public XStanzaError WithDescription(string description)
		{
			var error = DeepClone();
			error.Text = String.IsNullOrEmpty(description) ? null : new XStanzaErrorText { Description = description };
			return error;
		}

		/// <summary>
		/// Returns a copy whose description is "path: description", naming the member the error is
		/// about.
		/// </summary>
		public XStanzaError WithDescription(string path, string description)
		{
			return WithDescription(String.IsNullOrEmpty(path) ? description : path + ": " + description);
		}

		/// <summary>
		/// As <see cref="WithDescription(string, string)"/>, with the path read from the member
		/// expression the error is about.
		/// </summary>
		public XStanzaError WithDescription<T>(System.Linq.Expressions.Expression<Func<T>> pathExpression, string description)
		{
			return WithDescription(pathExpression == null ? null : XFragment.GetPath(pathExpression), description);
		}

		private XElement GetCondition()
		{
			foreach (var element in Element.Elements())
				if (element.Name.Namespace == XStanzaNames.ErrorNamespace && element.Name != XStanzaErrorText.XName)
					return element;
			return null;
		}

		private static bool NameEquals(XElement condition1, XElement condition2)
		{
			if (condition1 == null || condition2 == null)
				return condition1 == condition2;
			return condition1.Name == condition2.Name;
		}
	}
}
