/*
 * Wraps a native object that is reached only through a pointer, and forwards every public method
 * to a static entry point on amplcsharpPINVOKE, passing that pointer first. After each native call
 * it checks SWIGPendingException and rethrows whatever the native side recorded, so native
 * failures surface as C# exceptions. Most results are new wrapper objects built around pointers
 * the native side returns, and these take ownership of that memory. The two handler getters
 * instead wrap the pointer without ownership. Dispose frees the native object once when owned and
 * zeroes the pointer, and the finalizer falls back to Dispose.
 */
using System;
using System.Runtime.InteropServices;

internal class SELVONEXBase : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the garbage collector keeps the
  /// wrapper alive while a native call that uses it is running; after Dispose it holds a zero
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; false for objects
  /// wrapped around a pointer whose memory is freed elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared by the public constructors and by code that already holds a native pointer; passing
  /// cMemoryOwn as false means Dispose will only forget the pointer, never delete it.
  /// </summary>
  internal SELVONEXBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null wrapper becomes a zero pointer
  /// instead of throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(SELVONEXBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~SELVONEXBase() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on the same instance, so the zero-pointer check
    // and the delete cannot interleave.
    lock(this) {
      // A zero handle means the object was already disposed, so a repeated call does nothing
      // except suppress finalization again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so no later path can delete the same
          // native object a second time.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_SELVONEXBase(swigCPtr);
        }
        // Cleared whether or not the object was owned, so any method called after Dispose passes a
        // zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor runs first and creates the native object, so if creation recorded an
  /// exception, the throw here happens after the wrapper already holds the returned pointer.
  /// </summary>
  public SELVONEXBase() : this(amplcsharpPINVOKE.new_SELVONEXBase__SWIG_0(), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null Environment reaches the native constructor as a zero pointer through
  /// Environment.getCPtr.
  /// </summary>
  public SELVONEXBase(selvonex.Environment e) : this(amplcsharpPINVOKE.new_SELVONEXBase__SWIG_1(selvonex.Environment.getCPtr(e)), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned Entity is built with ownership true, so disposing it frees the native copy; the
  /// same holds for the other typed getters below.
  /// </summary>
  public Entity getEntity(string name) {
    Entity ret = new Entity(amplcsharpPINVOKE.SELVONEXBase_getEntity(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Variable getVariable(string name) {
    Variable ret = new Variable(amplcsharpPINVOKE.SELVONEXBase_getVariable(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Constraint getConstraint(string name) {
    Constraint ret = new Constraint(amplcsharpPINVOKE.SELVONEXBase_getConstraint(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Objective getObjective(string name) {
    Objective ret = new Objective(amplcsharpPINVOKE.SELVONEXBase_getObjective(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Set getSet(string name) {
    Set ret = new Set(amplcsharpPINVOKE.SELVONEXBase_getSet(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Parameter getParameter(string name) {
    Parameter ret = new Parameter(amplcsharpPINVOKE.SELVONEXBase_getParameter(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The statement text is forwarded unchanged, and any error reported by the native side comes
  /// back as the rethrown pending exception.
  /// </summary>
  public void eval(string amplstatements) {
    amplcsharpPINVOKE.SELVONEXBase_eval(swigCPtr, amplstatements);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void reset() {
    amplcsharpPINVOKE.SELVONEXBase_reset(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void close() {
    amplcsharpPINVOKE.SELVONEXBase_close(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both status queries return the native boolean as is; the pending-exception check still runs
  /// before the value is returned.
  /// </summary>
  public bool isRunning() {
    bool ret = amplcsharpPINVOKE.SELVONEXBase_isRunning(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isBusy() {
    bool ret = amplcsharpPINVOKE.SELVONEXBase_isBusy(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void solve() {
    amplcsharpPINVOKE.SELVONEXBase_solve(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The callback goes down as a native pointer only; this class keeps no C# reference to cb after
  /// the call returns, and the same is true for the other three async methods.
  /// </summary>
  public void readAsync(string filename, Runnable cb) {
    amplcsharpPINVOKE.SELVONEXBase_readAsync(swigCPtr, filename, Runnable.getCPtr(cb));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void readDataAsync(string filename, Runnable cb) {
    amplcsharpPINVOKE.SELVONEXBase_readDataAsync(swigCPtr, filename, Runnable.getCPtr(cb));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void evalAsync(string amplstatement, Runnable cb) {
    amplcsharpPINVOKE.SELVONEXBase_evalAsync(swigCPtr, amplstatement, Runnable.getCPtr(cb));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void solveAsync(Runnable cb) {
    amplcsharpPINVOKE.SELVONEXBase_solveAsync(swigCPtr, Runnable.getCPtr(cb));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards only the pointer; whether anything is running to stop is decided on the native side.
  /// </summary>
  public void interrupt() {
    amplcsharpPINVOKE.SELVONEXBase_interrupt(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload without an argument calls a separate native entry point from the one that takes a
  /// path; both return the native string.
  /// </summary>
  public string cd() {
    string ret = amplcsharpPINVOKE.SELVONEXBase_cd__SWIG_0(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string cd(string path) {
    string ret = amplcsharpPINVOKE.SELVONEXBase_cd__SWIG_1(swigCPtr, path);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOption(string name, string value) {
    amplcsharpPINVOKE.SELVONEXBase_setOption(swigCPtr, name, value);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each typed option getter returns an owned Optional wrapper instead of a raw value, so a name
  /// with no value can be represented without an exception.
  /// </summary>
  public OptionalString getOption(string name) {
    OptionalString ret = new OptionalString(amplcsharpPINVOKE.SELVONEXBase_getOption(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OptionalInt getIntOption(string name) {
    OptionalInt ret = new OptionalInt(amplcsharpPINVOKE.SELVONEXBase_getIntOption(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setIntOption(string name, int value) {
    amplcsharpPINVOKE.SELVONEXBase_setIntOption(swigCPtr, name, value);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptionalDouble getDblOption(string name) {
    OptionalDouble ret = new OptionalDouble(amplcsharpPINVOKE.SELVONEXBase_getDblOption(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDblOption(string name, double value) {
    amplcsharpPINVOKE.SELVONEXBase_setDblOption(swigCPtr, name, value);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public OptionalBool getBoolOption(string name) {
    OptionalBool ret = new OptionalBool(amplcsharpPINVOKE.SELVONEXBase_getBoolOption(swigCPtr, name), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBoolOption(string name, bool value) {
    amplcsharpPINVOKE.SELVONEXBase_setBoolOption(swigCPtr, name, value);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void read(string fileName) {
    amplcsharpPINVOKE.SELVONEXBase_read(swigCPtr, fileName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void readData(string fileName) {
    amplcsharpPINVOKE.SELVONEXBase_readData(swigCPtr, fileName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public selvonex.Variant getValue(string scalarExpression) {
    selvonex.Variant ret = new selvonex.Variant(amplcsharpPINVOKE.SELVONEXBase_getValue(swigCPtr, scalarExpression), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload with setName and the one without call different native entry points; a null df is
  /// passed down as a zero pointer.
  /// </summary>
  public void setData(DataFrameBase df, string setName) {
    amplcsharpPINVOKE.SELVONEXBase_setData__SWIG_0(swigCPtr, DataFrameBase.getCPtr(df), setName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setData(DataFrameBase df) {
    amplcsharpPINVOKE.SELVONEXBase_setData__SWIG_1(swigCPtr, DataFrameBase.getCPtr(df));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is an ordinary method, not an override of Object.ToString, so string interpolation and
  /// Console output do not call it.
  /// </summary>
  public string toString() {
    string ret = amplcsharpPINVOKE.SELVONEXBase_toString(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void readTable(string tableName) {
    amplcsharpPINVOKE.SELVONEXBase_readTable(swigCPtr, tableName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void writeTable(string tableName) {
    amplcsharpPINVOKE.SELVONEXBase_writeTable(swigCPtr, tableName);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// display, show and expand all pass the EntityArgs pointer through untouched; the string-array
  /// display overload below uses a separate native entry point.
  /// </summary>
  public void display(EntityArgs entities) {
    amplcsharpPINVOKE.SELVONEXBase_display__SWIG_0(swigCPtr, EntityArgs.getCPtr(entities));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void show(EntityArgs entities) {
    amplcsharpPINVOKE.SELVONEXBase_show(swigCPtr, EntityArgs.getCPtr(entities));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void expand(EntityArgs entities) {
    amplcsharpPINVOKE.SELVONEXBase_expand(swigCPtr, EntityArgs.getCPtr(entities));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the handler's native pointer is passed down; this class stores no C# reference to the
  /// handler object.
  /// </summary>
  public void setOutputHandler(OutputHandler outputhandler) {
    amplcsharpPINVOKE.SELVONEXBase_setOutputHandler(swigCPtr, OutputHandler.getCPtr(outputhandler));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorHandler(ErrorHandler errorhandler) {
    amplcsharpPINVOKE.SELVONEXBase_setErrorHandler(swigCPtr, ErrorHandler.getCPtr(errorhandler));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the current native handler with ownership false, so disposing the result never deletes
  /// the handler; a zero pointer gives null. The wrapper is built before the pending-exception
  /// check.
  /// </summary>
  public OutputHandler getOutputHandler() {
    IntPtr cPtr = amplcsharpPINVOKE.SELVONEXBase_getOutputHandler(swigCPtr);
    OutputHandler ret = (cPtr == IntPtr.Zero) ? null : new OutputHandler(cPtr, false);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ErrorHandler getErrorHandler() {
    IntPtr cPtr = amplcsharpPINVOKE.SELVONEXBase_getErrorHandler(swigCPtr);
    ErrorHandler ret = (cPtr == IntPtr.Zero) ? null : new ErrorHandler(cPtr, false);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each entity-map getter returns a new wrapper that owns its native memory.
  /// </summary>
  public EntityMapVariable getVariables() {
    EntityMapVariable ret = new EntityMapVariable(amplcsharpPINVOKE.SELVONEXBase_getVariables(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapConstraint getConstraints() {
    EntityMapConstraint ret = new EntityMapConstraint(amplcsharpPINVOKE.SELVONEXBase_getConstraints(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapObjective getObjectives() {
    EntityMapObjective ret = new EntityMapObjective(amplcsharpPINVOKE.SELVONEXBase_getObjectives(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapSet getSets() {
    EntityMapSet ret = new EntityMapSet(amplcsharpPINVOKE.SELVONEXBase_getSets(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityMapParameter getParameters() {
    EntityMapParameter ret = new EntityMapParameter(amplcsharpPINVOKE.SELVONEXBase_getParameters(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// args and count are forwarded as given, and the code here does not check that count matches
  /// args.Length.
  /// </summary>
  public void display(string[] args, int count) {
    amplcsharpPINVOKE.SELVONEXBase_display__SWIG_1(swigCPtr, args, count);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned DataFrameBase owns its native memory; it is the same type that setData accepts.
  /// </summary>
  public DataFrameBase getData(string[] args, int count) {
    DataFrameBase ret = new DataFrameBase(amplcsharpPINVOKE.SELVONEXBase_getData(swigCPtr, args, count), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
