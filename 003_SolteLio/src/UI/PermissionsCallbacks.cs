/*
 * Matches permission results to the callbacks that requested them, using a per-instance counter
 * for request codes and a dictionary of pending callbacks keyed by code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using SolteLio.Collections.Generic;
using SolteLio.Threading;

namespace SolteLio.UI
{
    public class PermissionsCallbacks
    {
        private readonly InterlockedInt32 _requestCode = new InterlockedInt32();
        private readonly Dictionary<int, Action<IEnumerable<(string Permission, Permission GrantResult)>>> _callbacks = new Dictionary<int, Action<IEnumerable<(string Permission, Permission GrantResult)>>>();

        public void OnRequestPermissions(Activity activity, string[] permissions, int requestCode, Action<IEnumerable<(string Permission, Permission GrantResult)>> callback)
        {
            // Add throws if the code is already pending, so codes should come from
            // NextRequestCode.
            _callbacks.Add(requestCode, callback);
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum]Permission[] grantResults)
        {
            // Each callback runs at most once and unknown codes are ignored; pairs are built
            // lazily by index, permissions[i] with grantResults[i].
            if (_callbacks.TryRemove(requestCode, out var callback))
            {
                callback(permissions.Select((x, i) => (x, grantResults[i])));
            }
        }

        public int NextRequestCode()
        {
            return _requestCode.Increment();
        }
    }
}
