/*
 * Holds one shared instance for each type argument T, and the private constructor stops any other
 * instance from being created.
 */
namespace SolteLio.Messaging
{
    public sealed class XBuilder<T>
    {
        private XBuilder() { }

        public static readonly XBuilder<T> Instance = new XBuilder<T>();
    }
}
