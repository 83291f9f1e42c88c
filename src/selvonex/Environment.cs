/*
 * Wraps a native store of named string entries behind a handle. The public constructor creates the
 * native object and owns it, put writes entries, and begin, end and find hand out iterators over
 * them. After each native call the code checks for an exception the native side left pending and
 * rethrows it here. Dispose runs directly or from the finalizer; it deletes the native object
 * once, and only when this wrapper owns it, then clears the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace selvonex
{
  /// <summary>
  /// Named string entries that an engine made from this environment starts with as its options.
  /// </summary>
  public class Environment : IDisposable {
    /// <summary>
    /// Handle to the native object; HandleRef keeps this wrapper reachable while a native call that
    /// receives it is running.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; it is cleared before the delete, so a
    /// second Dispose cannot delete again.
    /// </summary>
    protected bool swigCMemOwn;

    internal Environment(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the handle of obj, or a zero handle when obj is null.
    /// </summary>
    internal static HandleRef getCPtr(Environment obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Environment() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock on this wrapper keeps a direct Dispose and the finalizer from both deleting.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            amplcsharpPINVOKE.delete_Environment(swigCPtr);
          }
          // The handle is cleared even when it is not owned, so the wrapper stops pointing at
          // native memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The wrapper owns the new native object, so Dispose deletes it.
    /// </summary>
    public Environment() : this(amplcsharpPINVOKE.new_Environment(), true) {
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sets the entry name to value, adding it when absent.
    /// </summary>
    public void put(string name, string value) {
      amplcsharpPINVOKE.Environment_put(swigCPtr, name, value);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public EnvironmentIteratorTemplate begin() {
      // The true argument makes the iterator own, and later free, the native iterator returned.
      EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.Environment_begin(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EnvironmentIteratorTemplate end() {
      EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.Environment_end(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The entry called name, or end() when there is none.
    /// </summary>
    public EnvironmentIteratorTemplate find(string name) {
      EnvironmentIteratorTemplate ret = new EnvironmentIteratorTemplate(amplcsharpPINVOKE.Environment_find(swigCPtr, name), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
