/*
 * Binds the Java interface org/conscrypt/ct/CTLogStore for managed code; GetKnownLog calls go
 * through the ICTLogStoreInvoker type named in the registration, passing a byte array and
 * returning a CTLogInfo.
 */
using Android.Runtime;

namespace Org.Conscrypt.CT {
  [global::Android.Runtime.Register ("org/conscrypt/ct/CTLogStore", "", "Org.Conscrypt.CT.ICTLogStoreInvoker")]
  public interface ICTLogStore : global::Android.Runtime.IJavaObject {

    [global::Android.Runtime.Register ("getKnownLog", "([B)Lorg/conscrypt/ct/CTLogInfo;", "GetGetKnownLog_arrayBHandler:Org.Conscrypt.CT.ICTLogStoreInvoker, Google.Conscrypt.Android")]
    global::Org.Conscrypt.CT.CTLogInfo GetKnownLog (byte[] p0);

  }
}
