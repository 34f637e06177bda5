/*
 * An ordered list of audit parameter elements under a "params" element, which can be enumerated
 * directly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public class XAuditParameters : XFragment<XAuditParameters>, IEnumerable<XAuditParameter>
	{
		public static readonly XName XName = XAuditNames.Namespace.GetName("params");

		public IEnumerable<XAuditParameter> Parameters
		{
			get { return GetAll<XAuditParameter>(); }
			set { Set<XAuditParameter>(value); }
		}

		/// <summary>
		/// Adding a parameter keeps document order. When parameters already exist, the new element
		/// is inserted straight after the last one, and the other children stay in place. When
		/// there are none, the list is set to this single parameter. A null argument is ignored and
		/// the same instance is returned for chaining.
		/// </summary>
		public XAuditParameters Add(XAuditParameter value)
		{
			if(value == null)
				return this;

			var last = Parameters.LastOrDefault();
			if(last != null)
			{
				last.Element.AddAfterSelf((XElement)value);
			}
			else
			{
				Parameters = new[] { value };
			}

			return this;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Each call re-reads the current child elements, so the enumeration reflects later Add
		/// calls.
		/// </summary>
		public IEnumerator<XAuditParameter> GetEnumerator()
		{
			return Parameters.GetEnumerator();
		}

		public static explicit operator XAuditParameters(XElement value)
		{
			return Cast(value);
		}
	}
}
