/*
 * Names the three kinds of change a single list diff step can make.
 */
namespace SolteLio.Collections.Generic
{
	public enum ListDiffActionType
	{
		Update,
		Add,
		Remove
	}
}
