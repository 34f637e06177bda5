/*
 * Immutable description of one cache change. Clear and Reset use the key-less constructor, which
 * leaves Key null. Per-key changes require a non-null key.
 */
using PostSharp.Patterns.Contracts;


namespace SolteLio.Messaging.Storage
{
	#region XCacheChange Class

	public class XCacheChange
	{
		public XCacheChange(XCacheChangeType changeType)
		{
			ChangeType = changeType;
		}

		public XCacheChange(XCacheChangeType changeType, [NotNull] string key)
		{
			ChangeType = changeType;
			Key = key;
		}

		public XCacheChangeType ChangeType { get; }
		public string Key { get; }
	}

	#endregion
}
