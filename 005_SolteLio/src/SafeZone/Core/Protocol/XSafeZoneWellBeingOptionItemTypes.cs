/*
 * Names the five well-being option item types. ValidateType passes its argument through while the
 * PostSharp OneOf contract rejects any other string; All returns a new array of them on each call.
 */
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol;

public static class XSafeZoneWellBeingOptionItemTypes
{
    public const string Email = "email";
    public const string Url   = "url";
    public const string Phone = "phone";
    public const string Sms   = "sms";
    public const string Chat  = "chat";

    public static string ValidateType(
        [OneOf(Email, Url, Phone, Sms, Chat)]
        string typeValue)
        => typeValue;

    public static IEnumerable<string> All
        => new[] { Email, Url, Phone, Sms, Chat };
}
