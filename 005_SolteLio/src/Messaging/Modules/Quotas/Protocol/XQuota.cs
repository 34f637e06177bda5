/*
 * Represents a quota element whose id and name are stored under the names "id" and "name". Its
 * numeric value is the element's own text, read and written as a nullable long.
 */
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Quotas.Protocol
{
	public class XQuota : XFragment<XQuota>
	{
		public override void ArgumentValidate(string context)
		{
			// Id is not checked, so a quota without an account id passes validation.
			Argument.IsNotNull(nameof(this.Name), this.Name);
			Argument.IsNotNull(nameof(this.Value), this.Value);
		}

		public static readonly XName XName = XQuotaNames.Namespace.GetName("quota");

		public const string JName = "quota_quota";

		private static readonly XName IdName = "id";

		private static readonly XName NameName = "name";

		public XAccountId Id
		{
			get { return Get<XAccountId>(IdName); }
			set { Set(IdName, value); }
		}

		public XStringId Name
		{
			get { return Get<XStringId>(NameName); }
			set { Set(NameName, value); }
		}

		public long? Value
		{
			get
			{
				// Empty text reads as null instead of failing the conversion to long.
				return !string.IsNullOrEmpty(this.Element.Value) ? (long?) this.Element : null;
			}
			set
			{
				if (!value.HasValue)
				{
					// Removing the child nodes empties the text, so Value reads back as null.
					this.Element.RemoveNodes();
					return;
				}
				
				this.Element.SetValue(value);
			}
		}

		public static explicit operator XQuota(XElement value)
		{
			return XQuota.Cast(value);
		}
	}
}
