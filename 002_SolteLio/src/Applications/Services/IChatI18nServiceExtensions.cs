/*
 * Picks a display name for a chat participant: a localized fixed name for special participants,
 * and the participant's own given name otherwise.
 */
#region


using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.Threading.Tasks;

#endregion

namespace SolteLio.Applications.Services;

/// <summary>
///     Extensions to the <see cref="IChatI18nService" /> interface.
/// </summary>
[CancelAsync]
public static class IChatI18nServiceExtensions
{
    public static string GetName([NotNull] this IChatI18nService i18nService,
        [NotNull] ISafeZoneMessageParticipant participant)
    {
        string name;
        // The flags are checked in order and the first true one wins. A participant that is both
        // anonymous and me gets the anonymous name, and GivenName is used only when no flag is
        // set.
        if (participant.IsAnonymous) name = i18nService.ChatAnonymousParticipantName;
        else if (participant.IsMe) name = i18nService.ChatMeParticipantName;
        else if (participant.IsPurged) name = i18nService.ChatPurgedParticipantName;
        else if (participant.IsSystem) name = i18nService.ChatSystemParticipantName;
        else name = participant.GivenName;
        return name;
    }
}
