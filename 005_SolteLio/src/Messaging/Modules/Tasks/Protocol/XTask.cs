/*
 * Models a task as an XML element in the task namespace. Its attributes are id, owner, status,
 * expiry, uniqueness and cancellation flags, and its child elements are progress, error, audit and
 * a parameters-or-result payload, all read and written through the Get/Set helpers inherited from
 * XFragment. Status is a plain string: the Is* properties compare it against fixed values, and
 * IsCompleted groups the end states. The As* methods build fresh, reduced XTask instances for
 * status updates. These carry the id and the cancellation flags but leave out owner, expiry,
 * uniqueness and progress recipient.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Stanzas;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    public class XTask : XFragment<XTask>
    {
        // Attributes

        private static readonly XName UniqueName = "unique";
        private static readonly XName CanBeCanceledName = "cancellable";       
        private static readonly XName CancellationRequestedName = "cancellation-requested";
        private static readonly XName ExpiryName = "expiry";
        private static readonly XName IdName = "id";
        private static readonly XName OwnerIdName = "owner";
        private static readonly XName ProgressRecipientIdName = "progress-recipient";
        private static readonly XName StatusName = "status";

        // Elements

        [UsedImplicitly] private static readonly XName[] ElementOrder = { XTaskProgress.XName, XTaskNames.Namespace.Other(), XStanzaError.XName, XTaskAudit.XName };

        // Names

        public static new readonly XName XName = XTaskNames.Namespace.GetName("task");
        
        // Conversions

        public static explicit operator XTask(XElement value)
        {
            return Cast(value);
        }

        // Constructors

        public XTask() { }
        
        // Properties

        public XTaskAudit Audit
        {
            get => Get<XTaskAudit>();
            set => Set(value);
        }

        public bool? Unique
        {
            get => Get<bool?>(UniqueName);
            set => Set(UniqueName, value);
        }

        public bool? CanBeCanceled
        {
            get => Get<bool?>(CanBeCanceledName);
            set => Set(CanBeCanceledName, value);
        }

        public bool? CancellationRequested
        {
            get => Get<bool?>(CancellationRequestedName);
            set => Set(CancellationRequestedName, value);
        }
        
        public XStanzaError Error
        {
            get => Get<XStanzaError>();
            set => Set(value);
        }

        public DateTimeOffset? Expiry
        {
            get => Get<DateTimeOffset?>(ExpiryName);
            set => Set(ExpiryName, value);
        }

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// Each Is* property makes an ordinal, case-sensitive string comparison, so a missing
        /// Status (null) or a different casing makes every Is* property false.
        /// </summary>
        public bool IsCanceled => Status == "canceled";

        /// <summary>
        /// Only canceled, succeeded, expired and faulted count as completed. For example, "queued"
        /// gives false here, while "expired" gives true through IsExpired.
        /// </summary>
        public bool IsCompleted => IsCanceled || IsSucceeded || IsExpired || IsFaulted;

        public bool IsCreated => Status == "created";

        public bool IsExpired => Status == "expired";

        public bool IsFaulted => Status == "faulted";

        public bool IsQueued => Status == "queued";

        public bool IsRunning => Status == "executing";

        public bool IsSucceeded => Status == "succeeded";

        public XId OwnerId
        {
            get => Get<XId>(OwnerIdName);
            set => Set(OwnerIdName, value);
        }

        /// <summary>
        /// The same child slot holds the input parameters when a task is built with New and the
        /// result when AsSucceeded(result) is used.
        /// </summary>
        public XElement ParametersOrResult
        {
            get => GetOther(XTaskNames.Namespace);
            set => Set(XTaskNames.Namespace.Other(), value);
        }

        public XTaskProgress Progress
        {
            get => Get<XTaskProgress>();
            set => Set(value);
        }

        public XId ProgressRecipientId
        {
            get => Get<XId>(ProgressRecipientIdName);
            set => Set(ProgressRecipientIdName, value);
        }
        
        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }

        // Content

        public override void ArgumentValidate(string context)
        {
            // Id and OwnerId are required in every context. The payload is checked only for the
            // two contexts below.
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotNull(nameof(OwnerId), OwnerId);
            // Context names are matched exactly, so "enqueue" in lower case skips the payload
            // check.
            if (context == "Enqueue" || context == "Execute")
            {
                Argument.IsNotNull(nameof(ParametersOrResult), ParametersOrResult);
            }
        }
        
        // Task updates

        public XTask AsExecuting()
        {
            // The update carries Status "executing" but no owner or payload, so ArgumentValidate
            // with an Enqueue or Execute context would reject it.
            return new XTask
            {
                Id = Id,
                Status = "executing",
                CanBeCanceled = CanBeCanceled,
                CancellationRequested = CancellationRequested,
            };
        }

        public XTask AsFaulted(XStanzaError error)
        {
            return new XTask
            {
                Id = Id,
                Status = "faulted",
                CanBeCanceled = CanBeCanceled,
                CancellationRequested = CancellationRequested,
                Error = error,
            };
        }

        /// <summary>
        /// Unlike the other As* methods, this keeps the current Status and Error as they are rather
        /// than setting a new state.
        /// </summary>
        public XTask AsResult()
        {
            return new XTask
            {
                Id = Id,
                Status = Status,
                CanBeCanceled = CanBeCanceled,
                CancellationRequested = CancellationRequested,
                Error = Error,
            };
        }

        public XTask AsSucceeded()
        {
            return new XTask
            {
                Id = Id,
                Status = "succeeded",
                CanBeCanceled = CanBeCanceled,
                CancellationRequested = CancellationRequested,
            };
        }
        
        /// <summary>
        /// Same as the parameterless overload, but it also places the result element in the payload
        /// slot that the parameters used before.
        /// </summary>
        public XTask AsSucceeded(XElement result)
        {
            return new XTask
            {
                Id = Id,
                Status = "succeeded",
                CanBeCanceled = CanBeCanceled,
                CancellationRequested = CancellationRequested,
                ParametersOrResult = result,
            };
        }
    }
}
