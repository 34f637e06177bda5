/*
 * Wraps an SMS unit-cost element that pairs a nullable decimal cost with a currency string. Both
 * values go through the base fragment's Get and Set.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
    public class XSmsUnitCost : XFragment<XSmsUnitCost>
    {
        public static explicit operator XSmsUnitCost(XElement value)
        {
            return Cast(value);
        }

        public decimal? Cost
        {
            get { return Get<decimal?>(CostName); }
            set { Set(CostName, value); }
        }

        public string Currency
        {
            get { return Get<string>(CurrencyName); }
            set { Set(CurrencyName, value); }
        }

        private static readonly XName CostName = "cost";
        private static readonly XName CurrencyName = "currency";
        public static readonly XName XName = XSmsNames.Namespace.GetName("unit-cost");

        /// <summary>
        /// Both values must be present. A currency with no cost fails the null check, and a cost
        /// with an empty currency fails the empty check.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotEmpty("Currency", Currency);
            Argument.IsNotNull("Cost", Cost);
        }
    }
}
