/*
 * Exposes the running device's Android API level as a plain integer.
 */
using Android.OS;

namespace SolteLio
{
    public static class AndroidVersion
    {
        public static int ApiLevel => (int)Build.VERSION.SdkInt;
    }
}
