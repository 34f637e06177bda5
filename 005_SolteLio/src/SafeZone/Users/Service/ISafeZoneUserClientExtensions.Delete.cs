/*
 * Turns plain identifiers into the request messages an ISafeZoneUserClient works with and forwards
 * them. Callers can delete forms, groups, users and templates, disable or enable a user, or accept
 * an end-user agreement without building messages themselves. Each method calls a static Build
 * factory on the matching protocol type, then hands the result and the caller's AsyncOptions to
 * the client's method of the same name that takes the built message. No state is kept between
 * calls and no call order is required. The returned Task is the client's own, passed back without
 * awaiting.
 */
namespace SolteLio.SafeZone.Users.Service
{
    using System;
    using System.Threading.Tasks;

    using SolteLio.Messaging;
    using SolteLio.Threading.Tasks;

    using SolteLio.SafeZone.Users.Protocol;

    public static partial class ISafeZoneUserClientExtensions
    {
        /// <summary>
        /// The form is named by a string id within the given safe zone, and both values go into one
        /// delete message.
        /// </summary>
        public static Task DeleteFormAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId formId,
            AsyncOptions asyncOptions)
        {
            return client.DeleteFormAsync(
                XSafeZoneUserDeleteForm.Build.Delete(
                    safeZoneId,
                    formId),
                asyncOptions);
        }

        public static Task DeleteGroupAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId groupId,
            AsyncOptions asyncOptions)
        {
            return client.DeleteGroupAsync(
                XSafeZoneUserDeleteGroup.Build.Delete(
                    safeZoneId,
                    groupId),
                asyncOptions);
        }

        /// <summary>
        /// Unlike form, group and template deletion, the user is keyed by an account id rather than
        /// a string id.
        /// </summary>
        public static Task DeleteAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            return client.DeleteAsync(
                XSafeZoneUserDelete.Build.Delete(
                    safeZoneId,
                    userId),
                asyncOptions);
        }

        public static Task DeleteTemplateAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId templateId,
            AsyncOptions asyncOptions)
        {
            return client.DeleteTemplateAsync(
                XSafeZoneUserDeleteTemplate.Build.Delete(
                    safeZoneId,
                    templateId),
                asyncOptions);
        }

        /// <summary>
        /// DisableAsync and EnableAsync take the same safe zone and account id pair and differ only
        /// in the message type their factory builds.
        /// </summary>
        public static Task DisableAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            return client.DisableAsync(
                XSafeZoneUserDisable.Build.Disable(
                    safeZoneId,
                    userId),
                asyncOptions);
        }

        public static Task EnableAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            return client.EnableAsync(
                XSafeZoneUserEnable.Build.Enable(
                    safeZoneId,
                    userId),
                asyncOptions);
        }

        /// <summary>
        /// No user or item id is taken here; the timestamp and url go to the accept factory
        /// together with the safe zone id.
        /// </summary>
        public static Task AcceptEulaAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            DateTimeOffset timestamp,
            Uri url,
            AsyncOptions asyncOptions)
        {
            return client.AcceptEulaAsync(
                XSafeZoneUserEulaAccept.Build.Accept(
                    safeZoneId,
                    timestamp,
                    url),
                asyncOptions);
        }
    }
}
