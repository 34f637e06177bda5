/*
 * Implements ISafeTransColorService with no members beyond its constructor.
 */
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransColorService : Service, ISafeTransColorService
{
	[Preserve]
	public SafeTransColorService() {}
}
