/*
 * Classifies a sender string into an SMPP type of number and numbering plan, and gives the form to
 * put on the wire. The checks run in order. A parsable phone number becomes international ISDN
 * with any leading '+' removed. Otherwise a string of only digits becomes unknown-type ISDN.
 * Anything else is sent as alphanumeric. Unknown holds neither an address nor a normalized form.
 */
using System;
using System.Linq;
using SolteLio.Telephony;

namespace SolteLio.Net.Smpp {
    public class SmppSourceAddressInfo {
        public static readonly SmppSourceAddressInfo Unknown = new SmppSourceAddressInfo();

        private SmppSourceAddressInfo() {
            this.TypeOfNumber = SmppTypeOfNumber.Unknown;
            this.NumberingPlanIndicator = SmppNumericPlanIndicator.Unknown;
        }

        public SmppSourceAddressInfo([NotNull]string sourceAddress) {
            this.SourceAddress = sourceAddress;
            if(PhoneNumber.TryParse(sourceAddress, out var phoneNumber)) {
                this.Normalized = phoneNumber.Normalized.TrimStart('+');
                this.TypeOfNumber = SmppTypeOfNumber.International;
                this.NumberingPlanIndicator = SmppNumericPlanIndicator.Isdn;
            } else if(sourceAddress.All(Char.IsDigit)) {
                this.Normalized = sourceAddress;
                this.TypeOfNumber = SmppTypeOfNumber.Unknown;
                this.NumberingPlanIndicator = SmppNumericPlanIndicator.Isdn;
            } else {
                this.Normalized = sourceAddress;
                this.TypeOfNumber = SmppTypeOfNumber.Alphanumeric;
                this.NumberingPlanIndicator = SmppNumericPlanIndicator.Unknown;
            }
        }

        public string SourceAddress { get; }
        public string Normalized { get; }
        public SmppTypeOfNumber TypeOfNumber { get; }
        public SmppNumericPlanIndicator NumberingPlanIndicator { get; }
    }
}
