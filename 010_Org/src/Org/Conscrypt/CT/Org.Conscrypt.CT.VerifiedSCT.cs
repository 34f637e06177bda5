/*
 * Exposes the Java VerifiedSCT class and its nested Status enum to managed code through JNI. Every
 * field, constructor and method call is looked up in a static JniPeerMembers table by a
 * "name.signature" string. Any object reference that comes back is wrapped as a managed peer that
 * takes ownership of the local reference. The Sct setter and ValueOf create temporary local
 * references and delete them in finally blocks, so these are released even when the JNI call
 * throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Conscrypt.CT {
  [global::Android.Runtime.Register ("org/conscrypt/ct/VerifiedSCT", DoNotGenerateAcw=true)]
  public sealed class VerifiedSCT : global::Java.Lang.Object {

    // Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT']/field[@name='sct']"
    [Register ("sct")]
    public global::Org.Conscrypt.CT.SignedCertificateTimestamp Sct {
      // Reads the Java field by its name and type signature; TransferLocalRef hands the returned
      // local reference to the wrapper, which then owns it.
      get {
        return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (_members.InstanceFields.GetObjectValue ("sct.Lorg/conscrypt/ct/SignedCertificateTimestamp;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
      }
      set {
        // ToLocalJniHandle makes a local reference for the new value, and the finally block
        // deletes it whether or not SetValue throws, so repeated sets do not pile up local
        // references.
        var __id = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
        try {
          // The raw handle is wrapped only for this call; the reference behind it is still
          // released by the DeleteLocalRef below.
          _members.InstanceFields.SetValue ("sct.Lorg/conscrypt/ct/SignedCertificateTimestamp;", this, new Java.Interop.JniObjectReference (__id, Java.Interop.JniObjectReferenceType.Invalid));
        } finally {
          global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
        }
      }
    }

    /// <summary>
    /// Hides the base member so that this class reports its own Java class handle, taken from
    /// _members.
    /// </summary>
    internal static new System.IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType both come from _members, so the base class compares against
    /// VerifiedSCT's own Java class and managed type rather than those of Java.Lang.Object.
    /// </summary>
    protected override System.IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps a Java reference that already exists; transfer tells the base constructor whether the
    /// wrapper takes over that reference or leaves it with the caller.
    /// </summary>
    internal VerifiedSCT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// One table per class, keyed on the JNI class name, and shared by every member above and
    /// below; all field, method and constructor lookups go through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/VerifiedSCT", typeof (VerifiedSCT));

    // Metadata.xml XPath constructor reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT']/constructor[@name='VerifiedSCT' and count(parameter)=2 and parameter[1][@type='org.conscrypt.ct.SignedCertificateTimestamp'] and parameter[2][@type='org.conscrypt.ct.VerifiedSCT.Status']]"
    [Register (".ctor", "(Lorg/conscrypt/ct/SignedCertificateTimestamp;Lorg/conscrypt/ct/VerifiedSCT$Status;)V", "")]
    public unsafe VerifiedSCT (global::Org.Conscrypt.CT.SignedCertificateTimestamp? sct, global::Org.Conscrypt.CT.VerifiedSCT.Status? status) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // The base constructor runs with IntPtr.Zero, so a non-zero Handle here means a Java peer is
      // already bound, and a second Java object is not created.
      if (Handle != IntPtr.Zero)
        return;

      // There are two argument slots, in the same order as the constructor signature; a null
      // argument is passed as IntPtr.Zero, which Java receives as null.
      JniArgumentValue* __args = stackalloc JniArgumentValue [2];
      __args [0] = new JniArgumentValue (sct == null ? IntPtr.Zero : ((global::Java.Lang.Object) sct).Handle);
      __args [1] = new JniArgumentValue (status == null ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
      // Creation is split in two: StartCreateInstance returns the new Java reference, SetHandle
      // binds it to this wrapper with ownership of the local reference, and FinishCreateInstance
      // then completes the constructor call with the same signature and arguments. The handle must
      // be bound before the finish step.
      var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/conscrypt/ct/SignedCertificateTimestamp;Lorg/conscrypt/ct/VerifiedSCT$Status;)V", ((object) this).GetType (), __args);
      SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance ("(Lorg/conscrypt/ct/SignedCertificateTimestamp;Lorg/conscrypt/ct/VerifiedSCT$Status;)V", this, __args);
      // Keeps both arguments reachable until after the JNI calls that used their raw handles, so
      // they cannot be collected while those calls still need them.
      GC.KeepAlive (sct);
      GC.KeepAlive (status);
    }

    /// <summary>
    /// Wraps the Java enum; instances come only from the static field properties, ValueOf or
    /// Values, since the only constructor is internal and wraps an existing reference.
    /// </summary>
    [global::Android.Runtime.Register ("org/conscrypt/ct/VerifiedSCT$Status", DoNotGenerateAcw=true)]
    public sealed class Status : global::Java.Lang.Enum {

      // Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/field[@name='INVALID_SCT']"
      [Register ("INVALID_SCT")]
      public static global::Org.Conscrypt.CT.VerifiedSCT.Status InvalidSct {
        // Each read fetches the static field again through JNI, and the wrapper takes ownership of
        // the returned local reference.
        get {
          return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT.Status> (_members.StaticFields.GetObjectValue ("INVALID_SCT.Lorg/conscrypt/ct/VerifiedSCT$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
      }

      // Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/field[@name='INVALID_SIGNATURE']"
      [Register ("INVALID_SIGNATURE")]
      public static global::Org.Conscrypt.CT.VerifiedSCT.Status InvalidSignature {
        get {
          return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT.Status> (_members.StaticFields.GetObjectValue ("INVALID_SIGNATURE.Lorg/conscrypt/ct/VerifiedSCT$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
      }

      // Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/field[@name='UNKNOWN_LOG']"
      [Register ("UNKNOWN_LOG")]
      public static global::Org.Conscrypt.CT.VerifiedSCT.Status UnknownLog {
        get {
          return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT.Status> (_members.StaticFields.GetObjectValue ("UNKNOWN_LOG.Lorg/conscrypt/ct/VerifiedSCT$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
      }

      // Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/field[@name='VALID']"
      [Register ("VALID")]
      public static global::Org.Conscrypt.CT.VerifiedSCT.Status Valid {
        get {
          return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT.Status> (_members.StaticFields.GetObjectValue ("VALID.Lorg/conscrypt/ct/VerifiedSCT$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
        }
      }

      internal static new IntPtr class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      public override Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      protected override System.IntPtr ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
      {
      }

      /// <summary>
      /// This is the nested type's own member table, keyed by the binary name with $, so its static
      /// fields and methods are looked up on VerifiedSCT$Status.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/VerifiedSCT$Status", typeof (Status));

      // Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
      [Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/VerifiedSCT$Status;", "")]
        public static unsafe global::Org.Conscrypt.CT.VerifiedSCT.Status? ValueOf (string? name)
      {
        // Converts the managed string into a Java string local reference, which the finally block
        // deletes after the call whether it returns or throws.
        IntPtr native_name = JNIEnv.NewString (name);
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (native_name);
          // Calls the static valueOf; the resulting reference is wrapped with TransferLocalRef, so
          // the caller's wrapper owns it.
          var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/VerifiedSCT$Status;", __args);
          return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          JNIEnv.DeleteLocalRef (native_name);
        }
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='VerifiedSCT.Status']/method[@name='values' and count(parameter)=0]"
      [Register ("values", "()[Lorg/conscrypt/ct/VerifiedSCT$Status;", "")]
        public static unsafe global::Org.Conscrypt.CT.VerifiedSCT.Status[]? Values ()
      {
        // Calls the static values() with no arguments; GetArray turns the returned Java array into
        // a managed Status[] and takes ownership of the array's local reference.
        return (global::Org.Conscrypt.CT.VerifiedSCT.Status[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/conscrypt/ct/VerifiedSCT$Status;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Org.Conscrypt.CT.VerifiedSCT.Status));
      }
    }
  }
}
