/*
 * Wraps a native collection of Parameter objects, looked up by string name, behind a HandleRef and
 * forwards each call through amplcsharpPINVOKE. Every method makes its native call, then checks
 * SWIGPendingException.Pending and rethrows any exception the native side recorded, so errors only
 * surface after the call returns. The nested iterator wraps a native iterator in the same way.
 * begin, end and find return iterators that own their native object, and getIndex returns an
 * owning Parameter wrapper. Each wrapper's swigCMemOwn flag decides whether its Dispose deletes
 * the native object.
 */
using System;
using System.Runtime.InteropServices;

internal class EntityMapParameter : IDisposable {
  /// <summary>
  /// The wrapper is passed as the HandleRef owner so it cannot be collected while a native call
  /// that uses this handle is still running. After Dispose this is a zero handle, and any later
  /// call passes that zero handle on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is taken from the constructor and
  /// cleared on the first Dispose that deletes.
  /// </summary>
  protected bool swigCMemOwn;

  internal EntityMapParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass a missing object straight to a
  /// native function.
  /// </summary>
  internal static HandleRef getCPtr(EntityMapParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes to Dispose, so a wrapper that was never disposed still frees the native
  /// object it owns.
  /// </summary>
  ~EntityMapParameter() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose with the finalizer thread, so the delete cannot run
    // twice at once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a delete that throws is not tried again on a
          // later Dispose.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityMapParameter(swigCPtr);
        }
        // With the handle zeroed, every later Dispose skips straight to SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EntityMapParameter.iterator begin() {
    // Passing true makes the caller responsible for disposing the returned iterator.
    EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_begin(swigCPtr), true);
    // If an exception is pending, the wrapper built on the line above is never returned and is
    // left to its finalizer.
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapParameter.iterator end() {
    EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapParameter.iterator find(string name) {
    EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_find(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size() {
    uint ret = amplcsharpPINVOKE.EntityMapParameter_size(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning Parameter wrapper, so disposing one result affects only its own
  /// native object.
  /// </summary>
  public Parameter getIndex(string name) {
    Parameter ret = new Parameter(amplcsharpPINVOKE.EntityMapParameter_getIndex(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public class iterator : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal iterator(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(EntityMapParameter.iterator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~iterator() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            amplcsharpPINVOKE.delete_EntityMapParameter_iterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// A null other is passed to the native comparison as a zero handle.
    /// </summary>
    public bool equals(EntityMapParameter.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapParameter_iterator_equals(swigCPtr, EntityMapParameter.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool differs(EntityMapParameter.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapParameter_iterator_differs(swigCPtr, EntityMapParameter.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike clone and postIncrement, the Parameter returned here is marked as owned.
    /// </summary>
    public Parameter __ref__() {
      Parameter ret = new Parameter(amplcsharpPINVOKE.EntityMapParameter_iterator___ref__(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The handles of this iterator and of other both go to the native call. The result is marked
    /// as not owned, so its Dispose only clears the handle.
    /// </summary>
    public EntityMapParameter.iterator clone(EntityMapParameter.iterator other) {
      EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_iterator_clone(swigCPtr, EntityMapParameter.iterator.getCPtr(other)), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapParameter.iterator postIncrement() {
      EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_iterator_postIncrement(swigCPtr), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// arg0 is forwarded unchanged. This is the only iterator method here that returns an owned
    /// iterator.
    /// </summary>
    public EntityMapParameter.iterator postIncrementBy(int arg0) {
      EntityMapParameter.iterator ret = new EntityMapParameter.iterator(amplcsharpPINVOKE.EntityMapParameter_iterator_postIncrementBy(swigCPtr, arg0), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
