/*
 * Keeps two strings in a native pair object reached through a HandleRef. The pair is built either
 * from two strings or by copying another pair, and first and second are read and written through
 * native getters and setters. Nothing is cached on the managed side, so every property access is a
 * native call followed by a pending-exception check. Ownership and disposal follow the same
 * swigCMemOwn rule as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class EnvironmentIteratorPair : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnvironmentIteratorPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnvironmentIteratorPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EnvironmentIteratorPair() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_EnvironmentIteratorPair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both strings are forwarded to the native constructor, and this wrapper owns the pair it
  /// creates.
  /// </summary>
  public EnvironmentIteratorPair(string t, string u) : this(amplcsharpPINVOKE.new_EnvironmentIteratorPair__SWIG_0(t, u), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null p becomes a zero handle through getCPtr before it reaches the native copy constructor.
  /// </summary>
  public EnvironmentIteratorPair(EnvironmentIteratorPair p) : this(amplcsharpPINVOKE.new_EnvironmentIteratorPair__SWIG_1(EnvironmentIteratorPair.getCPtr(p)), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public string first {
    set {
      // The check runs after the native setter, so a rejected value throws only once the call has
      // returned.
      amplcsharpPINVOKE.EnvironmentIteratorPair_first_set(swigCPtr, value);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = amplcsharpPINVOKE.EnvironmentIteratorPair_first_get(swigCPtr);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string second {
    set {
      amplcsharpPINVOKE.EnvironmentIteratorPair_second_set(swigCPtr, value);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is read from the native pair on each access, so changes made through the native
      // side show up here.
      string ret = amplcsharpPINVOKE.EnvironmentIteratorPair_second_get(swigCPtr);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
