/*
 * Validation aspect that requires an SmppPacket parameter or property to be non-null and a request
 * by IsRequest. That test excludes responses and the OutBind, AlertNotification and
 * GenericAcknowledge ids.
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
    public sealed class SmppRequestAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<SmppPacket>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be a request packet.";
        }

        public Exception ValidateValue(SmppPacket value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Exceptions are returned rather than thrown, and returning null lets the value
            // through.
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            if (!value.IsRequest)
                return CreateArgumentException(value, locationName, locationKind);

            return null;
        }
    }
}
