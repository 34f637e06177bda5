/*
 * Builder helpers for task protocol fragments, attached to XBuilder<T> so callers can write
 * XFragment<T>.Build.Cancel(id) and similar. Each element helper returns a new fragment holding
 * only the given id, or nothing for tests. Each *Request helper wraps that fragment in an XQuery,
 * using GetRequest for reading progress and SetRequest for cancel, progress reports and tests. The
 * builder argument is null-checked but not otherwise used.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Messaging.Stanzas;
using static Validate;

namespace SolteLio.Messaging.Modules.Tasks.Service
{
    public static class XBuilderExtensions
    {
        // Cancel
        
        public static XTaskCancel Cancel([NotNull] this XBuilder<XTaskCancel> builder, XStringId id)
        {
            // Only the builder is validated here; id passes through unchecked, whereas
            // ITaskClientExtensions checks id before calling in.
            Argument.IsNotNull(nameof(builder), builder);

            return new XTaskCancel
            {
                Id = id,
            };
        }

        public static XQuery CancelRequest([NotNull] this XBuilder<XTaskCancel> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            // Builds the inner fragment by calling Cancel with a fresh builder rather than the one
            // passed in, then wraps it through SetRequest.
            return XFragment<XQuery>.Build.SetRequest(Cancel(XFragment<XTaskCancel>.Build, id));
        }

        // Progress

        public static XTaskProgress GetProgress([NotNull] this XBuilder<XTaskProgress> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            return new XTaskProgress
            {
                Id = id,
            };
        }
        
        public static XQuery GetProgressRequest([NotNull] this XBuilder<XTaskProgress> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            // This is the only request built with GetRequest; cancel, progress report and test
            // requests use SetRequest.
            return XFragment<XQuery>.Build.GetRequest(GetProgress(XFragment<XTaskProgress>.Build, id));
        }

        public static XTaskProgress ReportProgress([NotNull] this XBuilder<XTaskProgress> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            return new XTaskProgress
            {
                Id = id,
            };
        }

        public static XQuery ReportProgressRequest([NotNull] this XBuilder<XTaskProgress> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            return XFragment<XQuery>.Build.SetRequest(ReportProgress(XFragment<XTaskProgress>.Build, id));
        }

        // Task

        public static XTask Get([NotNull] this XBuilder<XTask> builder, XStringId id)
        {
            Argument.IsNotNull(nameof(builder), builder);

            return new XTask
            {
                Id = id,
            };
        }

        public static XTask New([NotNull] this XBuilder<XTask> builder, XId owner, XElement parameters, bool? canBeCanceled)
        {
            Argument.IsNotNull(nameof(builder), builder);

            // Each call generates a new XStringId. Owner, parameters and canBeCanceled are stored
            // as given, so a null parameters value here will fail ArgumentValidate in the Enqueue
            // or Execute context.
            return new XTask
            {
                Id = new XStringId(),
                OwnerId = owner,
                ParametersOrResult = parameters,
                CanBeCanceled = canBeCanceled,
            };
        }

        // TaskTest

        public static XTaskTest Test([NotNull] this XBuilder<XTaskTest> builder)
        {
            Argument.IsNotNull(nameof(builder), builder);

            // Returns an empty XTaskTest; TestRequest below creates its own instance instead of
            // calling this method.
            return new XTaskTest();
        }
        
        public static XQuery TestRequest([NotNull] this XBuilder<XTaskTest> builder)
        {
            Argument.IsNotNull(nameof(builder), builder);

            return XFragment<XQuery>.Build.SetRequest(new XTaskTest());
        }
    }
}
