/*
 * Exposes native error objects as .NET exceptions. runtime_error wraps a base native error and
 * returns its text through what. SELVONEXException adds a message, a source name that can be
 * changed, and line and offset positions, all read from the native object. The derived wrapper
 * keeps its own handle while its base keeps the upcast handle, and both share one ownership flag.
 * Disposal therefore deletes the native object through the derived type, and the base then only
 * clears its handle.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from ApplicationException, so it can be thrown and caught as a managed exception while
/// holding a native pointer.
/// </summary>
public class runtime_error : System.ApplicationException, System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal runtime_error(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(runtime_error obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~runtime_error() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_runtime_error(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the text the native error object reports.
  /// </summary>
  public string what() {
    string ret = amplcsharpPINVOKE.runtime_error_what(swigCPtr);
    return ret;
  }

}

public class SELVONEXException : runtime_error {
  /// <summary>
  /// Distinct from the base class's private handle: this one points at the derived native object,
  /// the base's at the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base native type, and ownership is stored in
  /// the shared swigCMemOwn field.
  /// </summary>
  internal SELVONEXException(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.SELVONEXException_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SELVONEXException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SELVONEXException() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // For an owned instance the flag is true, so it is set false and the derived native object
        // is deleted; base.Dispose then finds the flag false and only clears its own handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_SELVONEXException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Replaces Exception.Message with the text stored in the native object.
  /// </summary>
  public override string Message {
    get {
      return getMessage();
    } 
  }

  public string SourceName {
    get {
      return getSourceName();
    } 
  }

  /// <summary>
  /// Copies another exception into a new native object that this wrapper owns; a null e is passed
  /// as a zero handle.
  /// </summary>
  public SELVONEXException(SELVONEXException e) : this(amplcsharpPINVOKE.new_SELVONEXException__SWIG_0(SELVONEXException.getCPtr(e)), true) {
    // A failure in the native constructor surfaces here, after the wrapper has already adopted the
    // pointer that constructor returned.
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SELVONEXException() : this(amplcsharpPINVOKE.new_SELVONEXException__SWIG_1(), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SELVONEXException(string cause) : this(amplcsharpPINVOKE.new_SELVONEXException__SWIG_2(cause), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an error tied to a position: a file name, a row and an offset, plus the message text.
  /// </summary>
  public SELVONEXException(string filename, int row, int offset, string message) : this(amplcsharpPINVOKE.new_SELVONEXException__SWIG_3(filename, row, offset, message), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private string getSourceName() {
    string ret = amplcsharpPINVOKE.SELVONEXException_getSourceName(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string getMessage() {
    string ret = amplcsharpPINVOKE.SELVONEXException_getMessage(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the source name stored natively; SourceName reads it back.
  /// </summary>
  public void setSourceName(string sourceName) {
    amplcsharpPINVOKE.SELVONEXException_setSourceName(swigCPtr, sourceName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Offset and LineNumber are read from the native object on each access, not cached.
  /// </summary>
  public int Offset { get {
      int ret = amplcsharpPINVOKE.SELVONEXException_Offset_get(swigCPtr);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int LineNumber { get {
      int ret = amplcsharpPINVOKE.SELVONEXException_LineNumber_get(swigCPtr);
      if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}
