/*
 * Wraps a native iterator whose current entry is an EnvironmentIteratorPair. Iterators are
 * compared with equals and differs, and __ref__ reads the current entry. Ownership varies by
 * method: __ref__, Clone and postIncrement return wrappers marked as not owned, so their Dispose
 * frees nothing. postIncrementBy returns an owned iterator. Each native call is followed by a
 * SWIGPendingException check that rethrows native errors.
 */
using System;
using System.Runtime.InteropServices;

public class EnvironmentIteratorTemplate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnvironmentIteratorTemplate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnvironmentIteratorTemplate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EnvironmentIteratorTemplate() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native iterator only when this wrapper owns it. Inside the lock, the flag and the
  /// handle are reset, so later calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EnvironmentIteratorTemplate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null other is compared as a zero handle.
  /// </summary>
  public bool equals(EnvironmentIteratorTemplate other) {
    bool ret = amplcsharpPINVOKE.EnvironmentIteratorTemplate_equals(swigCPtr, EnvironmentIteratorTemplate.getCPtr(other));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool differs(EnvironmentIteratorTemplate other) {
    bool ret = amplcsharpPINVOKE.EnvironmentIteratorTemplate_differs(swigCPtr, EnvironmentIteratorTemplate.getCPtr(other));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EnvironmentIteratorPair __ref__() {
    // The pair returned is the entry the iterator points at, so its Dispose frees nothing.
    EnvironmentIteratorPair ret = new EnvironmentIteratorPair(amplcsharpPINVOKE.EnvironmentIteratorTemplate___ref__(swigCPtr), false);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both this iterator's handle and other's go to the native call. The result is not owned, so
  /// disposing it leaves the native object alive.
  /// </summary>
  public EnvironmentIteratorTemplate Clone(EnvironmentIteratorTemplate other) {
    EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.EnvironmentIteratorTemplate_Clone(swigCPtr, EnvironmentIteratorTemplate.getCPtr(other)), false);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marked as not owned, like Clone, so its Dispose only clears the handle.
  /// </summary>
  public EnvironmentIteratorTemplate postIncrement() {
    EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.EnvironmentIteratorTemplate_postIncrement(swigCPtr), false);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// arg0 is forwarded unchanged. This is the only method in this class whose returned wrapper is
  /// owned, so it must be disposed to free its native object.
  /// </summary>
  public EnvironmentIteratorTemplate postIncrementBy(int arg0) {
    EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.EnvironmentIteratorTemplate_postIncrementBy(swigCPtr, arg0), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
