/*
 * Wraps four native values that may be absent (string, int, double and bool) in .NET objects that
 * each hold a native handle. Every class follows one pattern. An internal constructor adopts a
 * native pointer together with a flag saying whether the wrapper owns it. getCPtr turns a wrapper
 * into the handle that native calls receive. Dispose, or the finalizer, releases the native object
 * when it is owned. hasValue and value read the native option, and each native call is followed by
 * a check that rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// An option value of type string that may be absent.
/// </summary>
internal class OptionalString : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef whose wrapper is this object, so the object stays
  /// reachable while a native call using the handle runs; reset to a zero handle on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; cleared before deletion so a later
  /// Dispose cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the native object belongs elsewhere, and Dispose only forgets the
  /// pointer without deleting it.
  /// </summary>
  internal OptionalString(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// this code dereferencing null.
  /// </summary>
  internal static HandleRef getCPtr(OptionalString obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OptionalString() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed, so repeated calls skip deletion.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_OptionalString(swigCPtr);
        }
        // Cleared whether or not it was owned, so the wrapper no longer refers to the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool hasValue() {
    bool ret = amplcsharpPINVOKE.OptionalString_hasValue(swigCPtr);
    // A native failure is recorded rather than thrown across the boundary; it is retrieved and
    // thrown here, and ret is discarded in that case.
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string value() {
    string ret = amplcsharpPINVOKE.OptionalString_value(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// An option value of type int that may be absent.
/// </summary>
internal class OptionalInt : IDisposable {
  /// <summary>
  /// Same handle and ownership scheme as OptionalString, holding an int.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptionalInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptionalInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptionalInt() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only while owned, and ownership was cleared on the line before.
          amplcsharpPINVOKE.delete_OptionalInt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool hasValue() {
    bool ret = amplcsharpPINVOKE.OptionalInt_hasValue(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int value() {
    int ret = amplcsharpPINVOKE.OptionalInt_value(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// An option value of type double that may be absent.
/// </summary>
internal class OptionalDouble : IDisposable {
  /// <summary>
  /// Same handle and ownership scheme as OptionalString, holding a double.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptionalDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptionalDouble obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptionalDouble() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_OptionalDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool hasValue() {
    bool ret = amplcsharpPINVOKE.OptionalDouble_hasValue(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double value() {
    double ret = amplcsharpPINVOKE.OptionalDouble_value(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// An option value of type bool that may be absent.
/// </summary>
internal class OptionalBool : IDisposable {
  /// <summary>
  /// Same handle and ownership scheme as OptionalString, holding a bool.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptionalBool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptionalBool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OptionalBool() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_OptionalBool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool hasValue() {
    bool ret = amplcsharpPINVOKE.OptionalBool_hasValue(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the stored bool; hasValue reports whether the native option holds one.
  /// </summary>
  public bool value() {
    bool ret = amplcsharpPINVOKE.OptionalBool_value(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
