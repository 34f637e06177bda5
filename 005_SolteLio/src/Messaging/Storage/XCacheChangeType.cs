namespace SolteLio.Messaging.Storage
{
    /// <summary>
    /// Defines a type of operation that took place on a cache object.
    /// </summary>
    public enum XCacheChangeType
    {
        /// <summary>
        /// The cache object has performed an add or update operation performed on a key value pair.
        /// </summary>
        AddOrUpdate,

        /// <summary>
        /// The cache object has performed a remove operation performed on a key value pair.
        /// </summary>
        Remove,

        /// <summary>
        /// The cache object has performed a clear operation performed on all key value pairs.
        /// </summary>
        Clear,

        /// <summary>
        /// The cache object has performed a reset operation performed on all key value pairs.
        /// </summary>
        Reset
    }
}
