/*
 * Turns a Win32 error code into an exception and throws it, using Win32Exception when the HRESULT
 * maps only to a generic COMException; code zero throws nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SolteLio.Runtime.InteropServices
{
    public static class MarshalEx
    {
        private const int FacilityWin32 = 7;

        private static int HResultFromWin32(int x)
        {
            if (x > 0)
            {
                // Keeps the low 16 bits, puts facility 7 at bit 16 and sets the failure bit, so
                // error 5 becomes 0x80070005; zero and negative values pass through unchanged.
                return (x & 0x0000FFFF) | (FacilityWin32 << 16) | unchecked((int)0x80000000);
            }

            return x;
        }

        public static void ThrowExceptionForLastWin32Error()
        {
                ThrowExceptionForWin32Error(Marshal.GetLastWin32Error());
        }

        public static void ThrowExceptionForWin32Error(int error)
        {
            if (error == 0)
                return;

            int hr = HResultFromWin32(error);
            Exception ex = Marshal.GetExceptionForHR(hr);
            if (ex.GetType() == typeof(COMException))
            {
                throw new Win32Exception(error);
            }
            else
            {
                throw ex;
            }
        }
    }
}
