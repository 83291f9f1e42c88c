/*
 * Wraps a native iterator object behind a HandleRef. Its only public constructor creates the
 * native object through amplcsharpPINVOKE and owns it, so Dispose or the finalizer deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class EnvironmentIterator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnvironmentIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnvironmentIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EnvironmentIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EnvironmentIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor stores an owning handle before the pending-exception check, so a
  /// failed creation leaves that wrapper to its finalizer.
  /// </summary>
  public EnvironmentIterator() : this(amplcsharpPINVOKE.new_EnvironmentIterator(), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
