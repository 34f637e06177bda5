/*
 * Calls the Java removeBond method on a Bluetooth device through JNI, caching the method ID in a
 * static field after the first call.
 */
using System;

using Android.Bluetooth;
using Android.Runtime;

namespace SolteLio.Bluetooth
{
    public static class BluetoothDeviceExtensions
    {
        static IntPtr _removeBondMethodId;
        public static bool RemoveBond([NotNull] this BluetoothDevice _this)
        {
            // Cache methodId
            if (_removeBondMethodId == IntPtr.Zero)
            {
                _removeBondMethodId = JNIEnv.GetMethodID(_this.Class.Handle, "removeBond", "()Z");
            }

            return JNIEnv.CallBooleanMethod(_this.Handle, _removeBondMethodId);
        }
    }
}
