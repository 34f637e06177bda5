/*
 * Holds one resource identifier constant, declared as decimal.
 */
namespace SolteLio.UI
{
    public static class AndroidResource
    {
        public const decimal IdHome = 16908332;
    }
}
