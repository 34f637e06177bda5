using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
    /// <summary>
    ///     Data about a single audit event.
    /// </summary>
    /// <seealso cref="XAuditRecords" />
    /// <seealso cref="XAuditRecord" />
    /// <seealso cref="XAuditParameter" />
    public class XAuditRecord :
        XFragment<XAuditRecord>,
        IEnumerable<XAuditParameter>
    {
        public const string JName = "audit_record";

        public static explicit operator XAuditRecord(XElement value)
        {
            return Cast(value);
        }

        public XAuditRecord()
        {
            // Every new record gets a fresh id at construction, so ArgumentValidate's Id check
            // passes unless the id is cleared later.
            Id = new XStringId();
        }

        /// <summary>
        ///     The source Service of the AuditRecord.
        /// </summary>
        [CanBeNull]
        public XServerId ServiceId
        {
            get => Get<XServerId>(ServiceIdName);
            set => Set(ServiceIdName, value);
        }

        /// <summary>
        ///     A unique identifier for the AuditRecord.
        /// </summary>
        [CanBeNull]
        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        ///     The audit type.
        /// </summary>
        public string Type
        {
            get => Get<string>(TypeName);
            set => Set(TypeName, value);
        }

        /// <summary>
        ///     The timestamp of record.
        /// </summary>
        public DateTimeOffset? Timestamp
        {
            get => Get<DateTimeOffset?>(TimestampName);
            set => Set(TimestampName, value);
        }

        /// <summary>
        /// Stored as a namespaced child element, unlike the other scalar values, which are
        /// attributes.
        /// </summary>
        public string Description
        {
            get => GetElem<string>(DescriptionName);
            set => SetElem(DescriptionName, value);
        }

        /// <summary>
        ///     A collection of notes for a given audit record.
        ///     Notes are collections of key/value pairs.
        /// </summary>
        [CanBeNull]
        public XAuditParameters Parameters
        {
            get => Get<XAuditParameters>();
            set => Set(value);
        }

        /// <summary>
        ///     The element for the attributes that uniquely distinguish this audit record.
        /// </summary>
        [CanBeNull]
        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }

        /// <summary>
        /// Parameters and Tags are optional; Tags is never checked. Every other value is required,
        /// and Type and Description must also be non-empty.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(ServiceId), ServiceId);
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotEmpty(nameof(Type), Type);
            Argument.IsNotEmpty(nameof(Description), Description);
            Argument.IsNotNull(nameof(Timestamp), Timestamp);
            Argument.IsValidOrNull(context, nameof(Parameters), Parameters);
        }

        #region IEnumerable

        /// <summary>
        ///     Returns an enumerator able to iterate over the <see cref="XAuditParameter" />
        ///     objects in the <see cref="Parameters" /> element.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        ///     Returns an enumerator able to iterate over the <see cref="XAuditParameter" />
        ///     objects in the <see cref="Parameters" /> element.
        /// </summary>
        public IEnumerator<XAuditParameter> GetEnumerator()
        {
            var parameters = Parameters;
            // A missing Parameters element gives an empty enumeration rather than null.
            if (parameters == null)
                return Enumerable.Empty<XAuditParameter>().GetEnumerator();

            return parameters.GetEnumerator();
        }

        #endregion

        private static readonly XName ServiceIdName = "service";
        private static readonly XName IdName = "id";
        private static readonly XName TimestampName = "timestamp";
        private static readonly XName TypeName = "type";
        /// <summary>
        /// The only scalar name with a namespace, because it names an element and not an attribute.
        /// </summary>
        private static readonly XName DescriptionName = XAuditNames.Namespace.GetName("desc");

        /// <summary>
        /// Sets the order of child elements: description first, then parameters, then tags. Not
        /// referenced directly in this code.
        /// </summary>
        [UsedImplicitly] private static readonly XName[] ElementOrder =
        {
            DescriptionName,
            XAuditParameters.XName,
            XTags.XName
        };


        /// <summary>
        ///     Gets the qualified element name of the record element.
        /// </summary>
        [NotNull]
        public static readonly XName XName = XAuditNames.Namespace.GetName("record");
    }
}
