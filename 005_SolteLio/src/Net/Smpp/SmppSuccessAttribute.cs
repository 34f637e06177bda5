/*
 * PostSharp validation aspect for parameters and properties of type SmppPacket. It accepts a
 * packet only when it is non-null and its command status is 0. The exception is returned rather
 * than thrown, and the aspect raises it at the validated location. A null return means the value
 * passed.
 */
using System;
using System.Runtime.CompilerServices;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Net.Smpp {
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property), CLSCompliant(false), System.Diagnostics.DebuggerStepThrough]
    public sealed class SmppSuccessAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<SmppPacket> {
        protected override string GetErrorMessageCore() {
            // {0} is filled with the location name when the argument exception is created.
            return "{0} must have the command status Success.";
        }

        public Exception ValidateValue(SmppPacket value, string locationName, LocationKind locationKind, LocationValidationContext context) {
            if(value == null)
                return CreateArgumentNullException(locationName, locationKind);
            // Any nonzero status is rejected, including error statuses that still carry a body.
            if(value.CommandStatus != 0)
                return CreateArgumentException(value, locationName, locationKind);
            return null;
        }
    }
}
