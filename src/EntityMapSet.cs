/*
 * Wraps a native collection of Set objects, looked up by string name, through a HandleRef, with a
 * nested iterator type that wraps a native iterator the same way. Each method calls into
 * amplcsharpPINVOKE and then rethrows any exception recorded in SWIGPendingException before it
 * returns a result. begin, end, find and getIndex return wrappers that own their native objects.
 * Of the iterator methods, __ref__ and postIncrementBy return owned wrappers, and clone and
 * postIncrement do not.
 */
using System;
using System.Runtime.InteropServices;

internal class EntityMapSet : IDisposable {
  /// <summary>
  /// The wrapper owns this HandleRef, which keeps the wrapper alive across native calls. Dispose
  /// resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. A wrapper built with false only drops its
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal EntityMapSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(EntityMapSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer falls back on Dispose, so an owned native object is deleted even if Dispose is
  /// never called.
  /// </summary>
  ~EntityMapSet() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps the finalizer and an explicit Dispose from deleting the same pointer
    // together.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete_EntityMapSet runs, so an exception there cannot lead
          // to a second delete.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityMapSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // SuppressFinalize runs even when the handle was already zero, so a disposed wrapper skips
      // its finalizer.
      GC.SuppressFinalize(this);
    }
  }

  public EntityMapSet.iterator begin() {
    // The returned iterator owns its native object and must be disposed to free it.
    EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapSet.iterator end() {
    EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapSet.iterator find(string name) {
    EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_find(swigCPtr, name), true);
    // When an exception is pending, the iterator just built is dropped, and its finalizer deletes
    // it later.
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size() {
    uint ret = amplcsharpPINVOKE.EntityMapSet_size(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a separate owning Set wrapper around the pointer the native lookup returns.
  /// </summary>
  public Set getIndex(string name) {
    Set ret = new Set(amplcsharpPINVOKE.EntityMapSet_getIndex(swigCPtr, name), true);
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

    internal static HandleRef getCPtr(EntityMapSet.iterator obj) {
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
            amplcsharpPINVOKE.delete_EntityMapSet_iterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public bool equals(EntityMapSet.iterator other) {
      // A null other reaches the native side as a zero handle through getCPtr.
      bool ret = amplcsharpPINVOKE.EntityMapSet_iterator_equals(swigCPtr, EntityMapSet.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool differs(EntityMapSet.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapSet_iterator_differs(swigCPtr, EntityMapSet.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Set __ref__() {
      // The Set returned is marked as owned, so disposing it deletes its native object.
      Set ret = new Set(amplcsharpPINVOKE.EntityMapSet_iterator___ref__(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapSet.iterator clone(EntityMapSet.iterator other) {
      // The clone is marked as not owned, so its Dispose leaves the native object alone.
      EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_iterator_clone(swigCPtr, EntityMapSet.iterator.getCPtr(other)), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapSet.iterator postIncrement() {
      // Also not owned, like clone, whereas postIncrementBy below returns an owned iterator.
      EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_iterator_postIncrement(swigCPtr), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapSet.iterator postIncrementBy(int arg0) {
      EntityMapSet.iterator ret = new EntityMapSet.iterator(amplcsharpPINVOKE.EntityMapSet_iterator_postIncrementBy(swigCPtr, arg0), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
