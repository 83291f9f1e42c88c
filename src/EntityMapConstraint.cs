/*
 * Gives managed code C++-style iteration over a native map from names to constraints. begin and
 * end return iterators, find returns one for a name, and size counts the entries. A walk reads the
 * current entry with __ref__, advances with postIncrement, and stops when differs against end is
 * false. For example, with two constraints, differs is true twice and false after the second
 * advance. Iterators from begin, end and find own their native objects and free them on Dispose.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native name-to-constraint map. Every member calls into the native library and rethrows any
/// error left pending there.
/// </summary>
internal class EntityMapConstraint : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EntityMapConstraint(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EntityMapConstraint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityMapConstraint() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EntityMapConstraint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public EntityMapConstraint.iterator begin() {
    EntityMapConstraint.iterator ret = new EntityMapConstraint.iterator(amplcsharpPINVOKE.EntityMapConstraint_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call makes a new owned iterator, so a loop condition that calls end() on every pass
  /// creates one iterator per pass. Fetching end() once before the loop avoids that.
  /// </summary>
  public EntityMapConstraint.iterator end() {
    EntityMapConstraint.iterator ret = new EntityMapConstraint.iterator(amplcsharpPINVOKE.EntityMapConstraint_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned iterator for name, which is checked against end() with differs or equals like
  /// any other iterator.
  /// </summary>
  public EntityMapConstraint.iterator find(string name) {
    EntityMapConstraint.iterator ret = new EntityMapConstraint.iterator(amplcsharpPINVOKE.EntityMapConstraint_find(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint size() {
    uint ret = amplcsharpPINVOKE.EntityMapConstraint_size(swigCPtr);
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

    internal static HandleRef getCPtr(EntityMapConstraint.iterator obj) {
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
            amplcsharpPINVOKE.delete_EntityMapConstraint_iterator(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The comparison is done on the native side on both pointers, and getCPtr passes a null other
    /// as a zero pointer.
    /// </summary>
    public bool equals(EntityMapConstraint.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapConstraint_iterator_equals(swigCPtr, EntityMapConstraint.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool differs(EntityMapConstraint.iterator other) {
      bool ret = amplcsharpPINVOKE.EntityMapConstraint_iterator_differs(swigCPtr, EntityMapConstraint.iterator.getCPtr(other));
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each call wraps the current entry in a new Constraint with ownership true. Two calls give
    /// two wrappers, and each wrapper's Dispose runs delete_Constraint on its own pointer.
    /// </summary>
    public Constraint __ref__() {
      Constraint ret = new Constraint(amplcsharpPINVOKE.EntityMapConstraint_iterator___ref__(swigCPtr), true);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned wrapper has ownership false, so disposing or collecting it deletes nothing. A
    /// loop can discard it and keep using the iterator it was called on.
    /// </summary>
    public EntityMapConstraint.iterator postIncrement() {
      EntityMapConstraint.iterator ret = new EntityMapConstraint.iterator(amplcsharpPINVOKE.EntityMapConstraint_iterator_postIncrement(swigCPtr), false);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
