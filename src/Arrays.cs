/*
 * Three wrappers over native buffers carry lists across the boundary. An EntityArray is sized,
 * filled slot by slot with setitem, then handed with a count to EntityArgs.Factory, which returns
 * a separately owned native object; StringArray goes the other way and is read by size and index.
 * Each wrapper holds a HandleRef and an ownership flag. Dispose deletes the native object only
 * when the wrapper owns it, then zeroes the handle so later calls and the finalizer do nothing.
 * Every native call is followed by a check that throws any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native array of entities, filled with setitem before it is handed to EntityArgs.Factory.
/// </summary>
internal class EntityArray : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a native call that uses the pointer returns, so
  /// the finalizer cannot free the array in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated call under the same lock cannot
          // reach the delete a second time.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor wraps the new pointer before the check runs, so a failed allocation
  /// throws here instead of returning a wrapper.
  /// </summary>
  public EntityArray(int nelements) : this(amplcsharpPINVOKE.new_EntityArray(nelements), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setitem(int index, Entity value) {
    amplcsharpPINVOKE.EntityArray_setitem(swigCPtr, index, Entity.getCPtr(value));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// The entities that a show or expand call works on.
/// </summary>
internal class EntityArgs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityArgs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityArgs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The EntityArray keeps its own ownership, and the returned EntityArgs owns the pointer that
  /// Factory hands back, so both wrappers need disposing.
  /// </summary>
  public static EntityArgs Factory(EntityArray args, uint count) {
    EntityArgs ret = new EntityArgs(amplcsharpPINVOKE.EntityArgs_Factory(EntityArray.getCPtr(args), count), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

/// <summary>
/// A native array of strings with its size.
/// </summary>
internal class StringArray : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringArray() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_StringArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int size() {
    int ret = amplcsharpPINVOKE.StringArray_size(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getitem(int index) {
    string ret = amplcsharpPINVOKE.StringArray_getitem(swigCPtr, index);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
