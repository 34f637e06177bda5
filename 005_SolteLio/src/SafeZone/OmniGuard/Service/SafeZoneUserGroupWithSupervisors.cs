/*
 * Pairs a user group with its supervisor users; either field may be null.
 */
using System.Collections.Generic;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.OmniGuard.Service;

public class SafeZoneUserGroupWithSupervisors
{
	public XSafeZoneUserGroup? UserGroup;
	public IEnumerable<XSafeZoneUser>? Supervisors;
}
