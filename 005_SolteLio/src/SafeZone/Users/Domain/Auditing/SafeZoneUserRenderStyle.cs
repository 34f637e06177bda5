/*
 * Ways of rendering a user; Id is the first member and so has value zero, making
 * default(SafeZoneUserRenderStyle) equal to Id.
 */
namespace SolteLio.SafeZone.Users.Domain.Auditing;

public enum SafeZoneUserRenderStyle
{
    Id,
    Name,
    NameAndId,
    NameAndEmail,
    NameAndEmailAndId,
    Email,
    EmailAndId
}
