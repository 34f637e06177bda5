/*
 * Marker object, exposed as a shared Instance, carrying no data of its own.
 */
namespace SolteLio.Messaging.Stanzas
{
    public sealed class IsFromConnectedAccountAnnotation
    {
        public static readonly IsFromConnectedAccountAnnotation Instance = new();

        public IsFromConnectedAccountAnnotation()
        {
        }
    }
}
