/*
 * Wraps one audit parameter element: a required name attribute, an optional tag-id and type
 * attribute, and the value held as element text. The constructors that take an object write the
 * value first and then record its type code from AuditParameterTypes. The ObjectValue getter
 * converts the text back through that code. The tag constructors store the tag's full name and
 * text value under the "tag" type code.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public class XAuditParameter : XFragment<XAuditParameter>
	{
		public static readonly XName XName = XAuditNames.Namespace.GetName("p");

		public static explicit operator XAuditParameter(XElement value)
		{
			return Cast(value);
		}
		private static readonly XName NameName = "name";
		private static readonly XName TagIdName = "tag-id";
		private static readonly XName TypeName = "type";


		public XAuditParameter()
		{
		}

		public XAuditParameter(string name, object value)
		{
			Name = (XStringId)name;
			ObjectValue = value;
			// Type is derived from the runtime value, so a value with no code (for example a
			// string) leaves the type attribute unset, and reads return the plain text.
			Type = AuditParameterTypes.GetType(value);
		}
		public XAuditParameter(XStringId name, object value)
		{
			Name = name;
			ObjectValue = value;
			Type = AuditParameterTypes.GetType(value);
		}

		public XAuditParameter(XTag tag)
		{
			Name = (XStringId)tag.FullName;
			Value = tag.Value;
			Type = AuditParameterTypes.Tag;
		}
		public XAuditParameter(XTag tag, XStringId tagId)
		{
			Name = (XStringId)tag.FullName;
			TagId = tagId;
			Value = tag.Value;
			Type = AuditParameterTypes.Tag;
		}
		public XAuditParameter(XTag tag, string tagId)
		{
			Name = (XStringId)tag.FullName;
			TagId = (XStringId)tagId;
			Value = tag.Value;
			Type = AuditParameterTypes.Tag;
		}

		public XStringId Name
		{
			get { return Get<XStringId>(NameName); }
			set { Set(NameName, value); }
		}

		/// <summary>
		/// Hides the base member; reads are typed by the current Type attribute, and the setter is
		/// private, so a typed value can only be set through a constructor.
		/// </summary>
		public new object ObjectValue
		{
			get { return AuditParameterTypes.GetValue(this, Type); }
			private set
			{
				// Null clears the element's child nodes rather than writing an empty value.
				if(value == null)
					Element.RemoveNodes();
				else
					Element.SetValue(value);
			}
		}

		public XStringId TagId
		{
			get { return Get<XStringId>(TagIdName); }
			set { Set(TagIdName, value); }
		}

		public string Type
		{
			get { return Get<string>(TypeName); }
			set { Set(TypeName, value); }
		}

		/// <summary>
		/// Writing Value replaces the text but leaves Type unchanged, so the text must still parse
		/// as the stored type for ObjectValue to read it.
		/// </summary>
		public new string Value
		{
			get { return Element.Value; }
			set
			{
				if(value == null)
					Element.RemoveNodes();
				else
					Element.Value = value;
			}
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(Name), Name);
		}
	}
}
