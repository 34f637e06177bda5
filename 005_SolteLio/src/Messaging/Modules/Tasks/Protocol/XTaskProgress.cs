/*
 * Progress report for a task: its id, status text, optional percent and count, and an optional
 * stanza error child. The Is flags compare Status against fixed lowercase words with exact,
 * case-sensitive equality. IsCompleted groups the four end states: canceled, succeeded, expired
 * and faulted. Queued and executing are not completed.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using System.Xml.Linq;

    using SolteLio.Annotations;
    using SolteLio.Messaging.Stanzas;

    public class XTaskProgress : XFragment<XTaskProgress>
    {
        public new static readonly XName XName = XTaskNames.Namespace.GetName("progress");

        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XStanzaError.XName };
        private static readonly XName CountName = "count";
        private static readonly XName IdName = "id";
        private static readonly XName PercentName = "percent";
        private static readonly XName StatusName = "status";

        public static explicit operator XTaskProgress(XElement value)
        {
            return Cast(value);
        }

        public long? Count
        {
            get => Get<long?>(CountName);
            set => Set(CountName, value);
        }

        public XStanzaError Error
        {
            get => Get<XStanzaError>();
            set => Set(value);
        }

        public XStringId Id
        {
            get => Get<XStringId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// A null or unknown Status leaves every flag false.
        /// </summary>
        public bool IsCanceled => Status == "canceled";

        /// <summary>
        /// Status "faulted" makes IsFaulted and so IsCompleted true, while "executing" leaves
        /// IsCompleted false.
        /// </summary>
        public bool IsCompleted => IsCanceled || IsSucceeded || IsExpired || IsFaulted;

        public bool IsExpired => Status == "expired";

        public bool IsFaulted => Status == "faulted";

        public bool IsQueued => Status == "queued";

        /// <summary>
        /// The running state is spelled "executing", not "running".
        /// </summary>
        public bool IsRunning => Status == "executing";

        public bool IsSucceeded => Status == "succeeded";

        public int? Percent
        {
            get => Get<int?>(PercentName);
            set => Set(PercentName, value);
        }

        public string Status
        {
            get => Get<string>(StatusName);
            set => Set(StatusName, value);
        }
    }
}
