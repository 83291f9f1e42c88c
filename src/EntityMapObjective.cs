/*
 * Iterates a native map from names to objectives in C++ style: begin and end mark the range, find
 * locates an entry by name, and size counts the entries. Code walks the map by reading __ref__,
 * calling postIncrement and testing differs against end, which turns false once the last entry has
 * been passed; a map with one objective therefore yields one read. The iterators that begin, end
 * and find return carry ownership and delete their native object on Dispose.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native name-to-objective map. Every member calls into the native library and rethrows any
/// error left pending there.
/// </summary>
internal class EntityMapObjective : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityMapObjective(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityMapObjective obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityMapObjective() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityMapObjective(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EntityMapObjective.iterator begin() {
    EntityMapObjective.iterator ret = new EntityMapObjective.iterator(amplcsharpPINVOKE.EntityMapObjective_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a fresh owned wrapper, so cache one end() for a loop instead of calling it
  /// in every test.
  /// </summary>
  public EntityMapObjective.iterator end() {
    EntityMapObjective.iterator ret = new EntityMapObjective.iterator(amplcsharpPINVOKE.EntityMapObjective_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// name crosses as a marshalled string. The result is owned and is compared with end() in the
  /// usual way.
  /// </summary>
  public EntityMapObjective.iterator find(string name) {
    EntityMapObjective.iterator ret = new EntityMapObjective.iterator(amplcsharpPINVOKE.EntityMapObjective_find(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The return type is uint, so an empty map reports 0 and the count cannot be negative.
  /// </summary>
  public uint size() {
    uint ret = amplcsharpPINVOKE.EntityMapObjective_size(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare against end() with differs to stop. postIncrement returns a wrapper that does not own
  /// its native object.
  /// </summary>
  public class iterator : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal iterator(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(EntityMapObjective.iterator obj) {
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
            amplcsharpPINVOKE.delete_EntityMapObjective_iterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// equals and differs both ask the native side, and a null argument reaches it as a zero
    /// pointer through getCPtr.
    /// </summary>
    public bool equals(EntityMapObjective.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapObjective_iterator_equals(swigCPtr, EntityMapObjective.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool differs(EntityMapObjective.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapObjective_iterator_differs(swigCPtr, EntityMapObjective.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Every call allocates a new owned Objective wrapper for the current entry, and that wrapper's
    /// Dispose calls delete_Objective.
    /// </summary>
    public Objective __ref__() {
      Objective ret = new Objective(amplcsharpPINVOKE.EntityMapObjective_iterator___ref__(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result is built with ownership false, so its Dispose and finalizer leave the native
    /// iterator alone. Only the iterator that came from begin or find frees native memory.
    /// </summary>
    public EntityMapObjective.iterator postIncrement() {
      EntityMapObjective.iterator ret = new EntityMapObjective.iterator(amplcsharpPINVOKE.EntityMapObjective_iterator_postIncrement(swigCPtr), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
