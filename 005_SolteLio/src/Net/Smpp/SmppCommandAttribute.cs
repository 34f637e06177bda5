/*
 * Validates that an SmppPacket parameter or property is present and carries one specific command
 * id, through PostSharp's location validation. ValidateValue returns the exception to raise, or
 * null when the packet passes.
 */
using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Net.Smpp
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    public sealed class SmppCommandAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<SmppPacket>
    {
        public SmppCommandAttribute(SmppCommandId value)
        {
            Value = value;
        }

        private SmppCommandId Value { get; }

        protected override string GetErrorMessageCore()
        {
            return "{0} must be the command id {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            return new object[] { Value };
        }

        public Exception ValidateValue(SmppPacket value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);
            // Only CommandId is compared, not status, sequence number or body. A response packet
            // therefore fails when the expected id is the matching request id, because the two ids
            // differ.
            if (value.CommandId != Value)
                return CreateArgumentException(value, locationName, locationKind);
            return null;
        }
    }
}
