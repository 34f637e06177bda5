/*
 * Binds the Java interface org/conscrypt/ct/CTPolicy for managed code; its one method takes a
 * verification result, a string and an X509Certificate array and returns a bool.
 */
using Android.Runtime;

namespace Org.Conscrypt.CT {
  [global::Android.Runtime.Register ("org/conscrypt/ct/CTPolicy", "", "Org.Conscrypt.CT.ICTPolicyInvoker")]
  public interface ICTPolicy : global::Android.Runtime.IJavaObject {

    /// <summary>
    /// The registration pairs the JNI method name and signature with the invoker handler that
    /// marshals calls arriving from Java.
    /// </summary>
    [global::Android.Runtime.Register ("doesResultConformToPolicy", "(Lorg/conscrypt/ct/CTVerificationResult;Ljava/lang/String;[Ljava/security/cert/X509Certificate;)Z", "GetDoesResultConformToPolicy_Lorg_conscrypt_ct_CTVerificationResult_Ljava_lang_String_arrayLjava_security_cert_X509Certificate_Handler:Org.Conscrypt.CT.ICTPolicyInvoker, Google.Conscrypt.Android")]
    bool DoesResultConformToPolicy (global::Org.Conscrypt.CT.CTVerificationResult p0, string p1, global::Java.Security.Cert.X509Certificate[] p2);

  }
}
