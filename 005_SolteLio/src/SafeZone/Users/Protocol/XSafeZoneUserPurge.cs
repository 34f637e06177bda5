using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tasks.Protocol;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Purges a user and all records associated with them.
    /// </summary>
    [PubliclyAccessible]
    public class XSafeZoneUserPurge : XFragment<XSafeZoneUserPurge>
    {
        /// <summary>
        /// The element order for this construct.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XTask.XName,
        };

        /// <summary>
        /// The force name.
        /// </summary>
        private static readonly XName ForceName = "force";

        /// <summary>
        /// The school identifier name.
        /// </summary>
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The synchronous name.
        /// </summary>
        private static readonly XName SynchronousName = "sync";

        /// <summary>
        /// The user identifier name.
        /// </summary>
        private static readonly XName UserIdName = "user";

        /// <summary>
        /// The XML name.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("purge");

        /// <summary>
        /// Force the purge.
        /// </summary>
        [CanBeNull]
        public bool? Force
        {
            // Null means not stated. This class gives the flag no meaning of its own.
            get => this.Get<bool?>(ForceName);
            set => this.Set(ForceName, value);
        }

        /// <summary>
        /// The server identifier where the user is signed in.
        /// </summary>
        [NotNull]
        public XServerId SafeZoneId
        {
            // Marked NotNull, but a missing attribute still reads as null until ArgumentValidate
            // rejects it.
            get => this.Get<XServerId>(SafeZoneIdName);
            set => this.Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// A flag to perform the operation synchronously.
        /// </summary>
        [CanBeNull]
        public bool? Synchronous
        {
            // When true, a Task is expected to be attached so the server can report progress; this
            // class does not enforce that pairing.
            get => this.Get<bool?>(SynchronousName);
            set => this.Set(SynchronousName, value);
        }

        /// <summary>
        /// An optional task.
        /// </summary>
        /// <remarks>
        /// NOTE: When the synchronous feature is used, the client is expected to attach a task to the
        /// request. The server will then update the task as the purge operation progresses.
        /// </remarks>
        [CanBeNull]
        public XTask Task
        {
            // The single task child, placed according to ElementOrder.
            get => this.Get<XTask>();
            set => this.Set(value);
        }

        /// <summary>
        /// The unique user identifier.
        /// </summary>
        [NotNull]
        public XAccountId UserId
        {
            // Required together with SafeZoneId; both are checked in ArgumentValidate.
            get => this.Get<XAccountId>(UserIdName);
            set => this.Set(UserIdName, value);
        }

        /// <summary>
        /// Create a <see cref="XSafeZoneUserPurge"/> element from an existing <see cref="XElement"/>.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>A <see cref="XSafeZoneUserPurge"/>.</returns>
        [CanBeNull]
        public static explicit operator XSafeZoneUserPurge(XElement value) => Cast(value);

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public override void ArgumentValidate(string context)
        {
            // Only the two identifiers are checked. Force, Synchronous and Task remain optional.
            Argument.IsNotNull(nameof(this.SafeZoneId), this.SafeZoneId);
            Argument.IsNotNull(nameof(this.UserId), this.UserId);
        }
    }
}
