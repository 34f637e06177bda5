/*
 * Provides one identifier string per process, computed once under a lock and then cached. It
 * prefers the Android secure ID and otherwise falls back to a random GUID saved in private shared
 * preferences, so the same fallback value survives restarts.
 */
using System;
using Android.Provider;

namespace SolteLio
{
    public static class VendorIdProvider
    {
        private const string SoftwareIdName = "SOFTWARE_ID";
        private const string SoftwareIdPreferenceName = "SOFTWARE_ID";
        private const string KnownEmulatorAndroidId = "9774d56d682e549c";

        private static string _vendorId;

        public static string GetVendorId(Android.Content.Context context)
        {
            lock (SyncRoot)
            {
                if (_vendorId == null)
                {
                    _vendorId = ReadOrCreateVendorId(context);
                }

                return _vendorId;
            }
        }

        private static string ReadOrCreateVendorId(Android.Content.Context context)
        {
            var id = Android.Provider.Settings.Secure.GetString(context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

            // An empty ID, or one equal to KnownEmulatorAndroidId compared ignoring case, is not
            // used.
            if (!string.IsNullOrEmpty(id) && !string.Equals(id, KnownEmulatorAndroidId, StringComparison.OrdinalIgnoreCase))
            {
                return id;
            }

            var preferences = context.GetSharedPreferences(SoftwareIdPreferenceName, Android.Content.FileCreationMode.Private);

            id = preferences.GetString(SoftwareIdName, null);

            if (id == null)
            {
                // Format N gives 32 hex digits without hyphens; Commit writes synchronously, so
                // the value is saved before it is returned.
                id = Guid.NewGuid().ToStringInvariant("N");

                var editor = preferences.Edit();
                editor.PutString(SoftwareIdName, id);
                editor.Commit();
            }

            return id;
        }

        private static readonly object SyncRoot = new object();
    }
}
