/*
 * Wraps a single XStreamOpenProgress stage in an immutable object. Static instances cover six
 * stages of opening a stream, so callers can reuse them instead of allocating.
 */
using System;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Streams {
    public class XStreamOpenProgressInfo {
        public static readonly XStreamOpenProgressInfo InitialStreamHeaderRead = new XStreamOpenProgressInfo(XStreamOpenProgress.InitialStreamHeaderRead);
        public static readonly XStreamOpenProgressInfo InitialStreamHeaderWritten = new XStreamOpenProgressInfo(XStreamOpenProgress.InitialStreamHeaderWritten);
        public static readonly XStreamOpenProgressInfo ResponseStreamHeaderRead = new XStreamOpenProgressInfo(XStreamOpenProgress.ResponseStreamHeaderRead);
        public static readonly XStreamOpenProgressInfo ResponseStreamHeaderWritten = new XStreamOpenProgressInfo(XStreamOpenProgress.ResponseStreamHeaderWritten);

        public static readonly XStreamOpenProgressInfo StreamFeatureNegotiationCompleted =
            new XStreamOpenProgressInfo(XStreamOpenProgress.StreamFeatureNegotiationCompleted);

        public static readonly XStreamOpenProgressInfo StreamRestarted = new XStreamOpenProgressInfo(XStreamOpenProgress.StreamRestarted);

        /// <summary>
        /// Instances made here are distinct from the static ones. The class keeps reference
        /// equality, so stages should be compared through Progress rather than by instance.
        /// </summary>
        public XStreamOpenProgressInfo(XStreamOpenProgress progress) {
            Progress = progress;
        }

        public XStreamOpenProgress Progress { get; }
    }
}
