/*
 * Wraps a native collection of Variable objects, looked up by string name, behind a HandleRef, and
 * lets callers walk it with a nested iterator type. Every method forwards to amplcsharpPINVOKE and
 * then throws the exception held in SWIGPendingException, if one is pending. Wrappers returned
 * from begin, end, find and getIndex own their native objects. Iterator results are owned from
 * __ref__ and postIncrementBy, but not from clone or postIncrement. Dispose deletes the native
 * object only when the wrapper owns it, and the finalizer calls Dispose as a fallback.
 */
using System;
using System.Runtime.InteropServices;

internal class EntityMapVariable : IDisposable {
  /// <summary>
  /// Constructed with the wrapper as its owner, so the wrapper stays reachable for the length of
  /// each native call that uses it. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Records whether this wrapper must call delete_EntityMapVariable. It is cleared before that
  /// call runs.
  /// </summary>
  protected bool swigCMemOwn;

  internal EntityMapVariable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, which lets a missing wrapper be passed through to native code.
  /// </summary>
  internal static HandleRef getCPtr(EntityMapVariable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Makes sure an owned native object is deleted even when the caller never disposes the wrapper.
  /// </summary>
  ~EntityMapVariable() {
    Dispose();
  }

  public virtual void Dispose() {
    // Holding the lock makes Dispose safe to reach from both user code and the finalizer thread.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared first, so if the delete throws, a later Dispose does not try it
          // again.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityMapVariable(swigCPtr);
        }
        // A zero handle marks the wrapper as disposed, and later Dispose calls then do nothing but
        // suppress finalization.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EntityMapVariable.iterator begin() {
    // The new iterator owns its native object, so the caller should dispose it.
    EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_begin(swigCPtr), true);
    // A pending exception discards the just-built iterator, and its finalizer then deletes the
    // native object.
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapVariable.iterator end() {
    EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapVariable.iterator find(string name) {
    // name is marshalled as a string to the native lookup, and the returned iterator is owned.
    EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_find(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size() {
    uint ret = amplcsharpPINVOKE.EntityMapVariable_size(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Variable getIndex(string name) {
    // Every call yields a distinct owning Variable wrapper, so each must be disposed separately.
    Variable ret = new Variable(amplcsharpPINVOKE.EntityMapVariable_getIndex(swigCPtr, name), true);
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

    internal static HandleRef getCPtr(EntityMapVariable.iterator obj) {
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
            amplcsharpPINVOKE.delete_EntityMapVariable_iterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public bool equals(EntityMapVariable.iterator other) {
      // getCPtr turns a null other into a zero handle before the native comparison.
      bool ret = amplcsharpPINVOKE.EntityMapVariable_iterator_equals(swigCPtr, EntityMapVariable.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool differs(EntityMapVariable.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapVariable_iterator_differs(swigCPtr, EntityMapVariable.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Variable __ref__() {
      // Returned as owned, so disposing this Variable deletes its native object.
      Variable ret = new Variable(amplcsharpPINVOKE.EntityMapVariable_iterator___ref__(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapVariable.iterator clone(EntityMapVariable.iterator other) {
      // Marked as not owned, so disposing the clone only zeroes its handle.
      EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_iterator_clone(swigCPtr, EntityMapVariable.iterator.getCPtr(other)), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapVariable.iterator postIncrement() {
      // As with clone, the result is not owned, unlike the owned result of postIncrementBy.
      EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_iterator_postIncrement(swigCPtr), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EntityMapVariable.iterator postIncrementBy(int arg0) {
      // arg0 goes to the native call unchanged, and the iterator returned is owned.
      EntityMapVariable.iterator ret = new EntityMapVariable.iterator(amplcsharpPINVOKE.EntityMapVariable_iterator_postIncrementBy(swigCPtr, arg0), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
