/*
 * Lists the one option-item property type. ValidateType returns its argument, and the PostSharp
 * OneOf contract rejects every other value.
 */
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol;

public static class XSafeZoneWellBeingOptionItemPropertyTypes
{
    public const string EmailSubject = "email_subject";

    public static string ValidateType(
        [OneOf(EmailSubject)]
        string typeValue)
        => typeValue;

    public static IEnumerable<string> All => new[] { EmailSubject };
}
