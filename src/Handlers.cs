/*
 * Routes callbacks from the native engine into managed virtual methods. OutputHandler,
 * ErrorHandler and Runnable each create a native object, and their public constructors connect
 * private delegates to it. When a callback arrives, it converts its raw arguments (an int into
 * Kind, or a pointer into a non-owning SELVONEXException) and calls the method a subclass
 * overrides. The delegates sit in instance fields, so they live as long as the wrapper. Runnable
 * also holds itself in a static set from construction until its run callback ends.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// What a piece of engine output comes from.
/// </summary>
public enum Kind {
  /// <summary>
  /// Members map by position to the int the native side sends, so 0 is DISPLAY and 4 is EXPAND.
  /// Reordering them changes which kind a message reports.
  /// </summary>
  DISPLAY,
  PRINTF,
  SOLVE,
  SHOW,
  EXPAND
}

/// <summary>
/// Receives the engine's output. A subclass overrides output; the native side calls it through the
/// delegate connected in the constructor.
/// </summary>
internal class OutputHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OutputHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OutputHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OutputHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_OutputHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public OutputHandler() : this(amplcsharpPINVOKE.new_OutputHandler(), true) {
    // Native code keeps only a function pointer, so the delegate is stored in a field. If the
    // delegate were collected, that pointer would be left dangling.
    swigDelegate0 = new SwigDelegateOutputHandler_0(SwigDirectoroutput);
    amplcsharpPINVOKE.OutputHandler_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// The default does nothing, so output is dropped unless a subclass overrides this method.
  /// </summary>
  public virtual void output(Kind kind, string msg) {
  }

  private void SwigDirectoroutput(int kind, string msg) {
    output((Kind)kind, msg);
  }

  public delegate void SwigDelegateOutputHandler_0(int kind, string msg);

  private SwigDelegateOutputHandler_0 swigDelegate0;
}

/// <summary>
/// Receives the engine's errors and warnings. The exception passed in belongs to the native side and
/// lives only during the call.
/// </summary>
internal class ErrorHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ErrorHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ErrorHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ErrorHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_ErrorHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ErrorHandler() : this(amplcsharpPINVOKE.new_ErrorHandler(), true) {
    swigDelegate0 = new SwigDelegateErrorHandler_0(SwigDirectorerror);
    swigDelegate1 = new SwigDelegateErrorHandler_1(SwigDirectorwarning);
    amplcsharpPINVOKE.ErrorHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  public virtual void error(SELVONEXException arg0) {
  }

  public virtual void warning(SELVONEXException arg0) {
  }

  /// <summary>
  /// The wrapper is built with ownership false, so it never deletes the native exception. Read what
  /// is needed, such as the message, inside the override.
  /// </summary>
  private void SwigDirectorerror(IntPtr arg0) {
    error(new SELVONEXException(arg0, false));
  }

  private void SwigDirectorwarning(IntPtr arg0) {
    warning(new SELVONEXException(arg0, false));
  }

  public delegate void SwigDelegateErrorHandler_0(IntPtr arg0);
  public delegate void SwigDelegateErrorHandler_1(IntPtr arg0);

  private SwigDelegateErrorHandler_0 swigDelegate0;
  private SwigDelegateErrorHandler_1 swigDelegate1;
}

/// <summary>
/// Work the engine runs once an async call has finished. Each instance stays referenced from
/// waiting until the native side has called run, so a collection meanwhile cannot free it.
/// </summary>
internal class Runnable : IDisposable {
  /// <summary>
  /// The set is static and shared across threads, hence the lock around each Add and Remove.
  /// </summary>
  private static readonly HashSet<Runnable> waiting = new HashSet<Runnable>();
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Runnable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Runnable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Runnable() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Runnable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Runnable() : this(amplcsharpPINVOKE.new_Runnable(), true) {
    // The instance is added before the delegate is connected, so it is already referenced by the
    // time native code can reach it.
    lock (waiting) waiting.Add(this);
    swigDelegate0 = new SwigDelegateRunnable_0(SwigDirectorrun);
    amplcsharpPINVOKE.Runnable_director_connect(swigCPtr, swigDelegate0);
  }

  public virtual void run() {
  }

  private void SwigDirectorrun() {
    try {
      run();
    } finally {
      lock (waiting) waiting.Remove(this);
    }
  }

  public delegate void SwigDelegateRunnable_0();

  private SwigDelegateRunnable_0 swigDelegate0;
}
