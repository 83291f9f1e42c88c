/*
 * Wraps native entity objects behind managed classes that hold raw pointers and forward each call
 * through amplcsharpPINVOKE. Entity carries the calls shared by all kinds (name, indexing data,
 * bulk values), and five subclasses add begin/end/find iteration and get lookup over their own
 * native pointer. After each native call the wrapper checks SWIGPendingException and rethrows what
 * the native side recorded, so failures surface as managed exceptions. Native memory is freed by
 * Dispose, or by the finalizer if Dispose was never called, and only when the wrapper was created
 * as owner.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base wrapper whose pointer is the Entity view of the native object; subclasses pass an upcast
/// pointer here, so inherited methods like name() work for every kind.
/// </summary>
internal class Entity : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call runs, so the finalizer cannot free
  /// the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; it is shared with subclasses,
  /// whose Dispose clears it first so the base never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn is false when the pointer belongs to another owner; in that case Dispose only
  /// forgets the pointer.
  /// </summary>
  internal Entity(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native code as a
  /// null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Entity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Safety net when Dispose was not called; it runs the same release path.
  /// </summary>
  ~Entity() {
    Dispose();
  }

  /// <summary>
  /// Can be called repeatedly: the first call zeroes the handle, so later calls skip straight to
  /// SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    // Serialises an explicit Dispose against other Dispose calls on the same wrapper so the
    // ownership flag is read and cleared once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a re-entrant or later Dispose cannot free the same native
          // object again.
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Entity(swigCPtr);
        }
        // Zeroing happens even when not owning, so any later call on this wrapper passes a null
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The native side is already released or was never owned, so the finalizer has nothing left
      // to do.
      GC.SuppressFinalize(this);
    }
  }

  public string toString() {
    // Every wrapper method follows this pattern: call native, then throw if the native side stored
    // an exception, before the result is used.
    string ret = amplcsharpPINVOKE.Entity_toString(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string name() {
    string ret = amplcsharpPINVOKE.Entity_name(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int indexarity() {
    int ret = amplcsharpPINVOKE.Entity_indexarity(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isScalar() {
    bool ret = amplcsharpPINVOKE.Entity_isScalar(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int numInstances() {
    int ret = amplcsharpPINVOKE.Entity_numInstances(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned array wrapper is created as owner, so disposing or finalizing it frees the native
  /// copy.
  /// </summary>
  public StringArray getIndexingSets() {
    StringArray ret = new StringArray(amplcsharpPINVOKE.Entity_getIndexingSets(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DataFrameBase getValues() {
    // The resulting frame is owned by the caller's wrapper; disposing it frees its native memory.
    DataFrameBase ret = new DataFrameBase(amplcsharpPINVOKE.Entity_getValues__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setValues(DataFrameBase data) {
    // Only the pointer of data is passed; its ownership flag is not changed, so data still frees
    // its native object itself and must stay alive during the call.
    amplcsharpPINVOKE.Entity_setValues(swigCPtr, DataFrameBase.getCPtr(data));
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataFrameBase getValues(string[] args, int count) {
    // The array and its count go to native code as separate arguments; the resulting frame is
    // owned like the other getValues overload.
    DataFrameBase ret = new DataFrameBase(amplcsharpPINVOKE.Entity_getValues__SWIG_1(swigCPtr, args, count), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Constraint view: keeps its own derived pointer while the base holds the upcast pointer to the
/// same object.
/// </summary>
internal class BasicEntityConstraint : Entity {
  /// <summary>
  /// Separate from the base field: this one is the constraint pointer used by the iteration and
  /// lookup calls below.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast runs before base construction, so the base stores the Entity-typed address and this
  /// class stores the original cPtr.
  /// </summary>
  internal BasicEntityConstraint(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.BasicEntityConstraint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicEntityConstraint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicEntityConstraint() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived type first, then calls base.Dispose; since swigCMemOwn is now
  /// false, the base only zeroes its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_BasicEntityConstraint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Example trace for an owning wrapper: swigCMemOwn true, delete_BasicEntityConstraint runs,
      // flag becomes false, base sees false and skips delete_Entity.
      base.Dispose();
    }
  }

  /// <summary>
  /// begin and end each return a new owned iterator wrapper; comparing and advancing them is left
  /// to the iterator type.
  /// </summary>
  public ConstraintIterator begin() {
    ConstraintIterator ret = new ConstraintIterator(amplcsharpPINVOKE.BasicEntityConstraint_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConstraintIterator end() {
    ConstraintIterator ret = new ConstraintIterator(amplcsharpPINVOKE.BasicEntityConstraint_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null tuple reaches native code as a zero pointer via TupleBase.getCPtr.
  /// </summary>
  public ConstraintIterator find(TupleBase t) {
    ConstraintIterator ret = new ConstraintIterator(amplcsharpPINVOKE.BasicEntityConstraint_find(swigCPtr, TupleBase.getCPtr(t)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without an index calls a separate native entry point from the indexed one below.
  /// </summary>
  public selvonex.ConstraintInstance get() {
    selvonex.ConstraintInstance ret = new selvonex.ConstraintInstance(amplcsharpPINVOKE.BasicEntityConstraint_get__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning instance wrapper around the pointer native code returns.
  /// </summary>
  public selvonex.ConstraintInstance get(TupleBase index) {
    selvonex.ConstraintInstance ret = new selvonex.ConstraintInstance(amplcsharpPINVOKE.BasicEntityConstraint_get__SWIG_1(swigCPtr, TupleBase.getCPtr(index)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Objective view with the same dual-pointer and disposal scheme as the constraint wrapper.
/// </summary>
internal class BasicEntityObjective : Entity {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer; this class keeps cPtr for the objective-specific calls.
  /// </summary>
  internal BasicEntityObjective(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.BasicEntityObjective_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicEntityObjective obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicEntityObjective() {
    Dispose();
  }

  /// <summary>
  /// Derived delete first, then base.Dispose, which finds the flag cleared and only zeroes its
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_BasicEntityObjective(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ObjectiveIterator begin() {
    ObjectiveIterator ret = new ObjectiveIterator(amplcsharpPINVOKE.BasicEntityObjective_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObjectiveIterator end() {
    ObjectiveIterator ret = new ObjectiveIterator(amplcsharpPINVOKE.BasicEntityObjective_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned iterator wrapper from the native lookup of t.
  /// </summary>
  public ObjectiveIterator find(TupleBase t) {
    ObjectiveIterator ret = new ObjectiveIterator(amplcsharpPINVOKE.BasicEntityObjective_find(swigCPtr, TupleBase.getCPtr(t)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.ObjectiveInstance get() {
    selvonex.ObjectiveInstance ret = new selvonex.ObjectiveInstance(amplcsharpPINVOKE.BasicEntityObjective_get__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null index is passed as a zero pointer.
  /// </summary>
  public selvonex.ObjectiveInstance get(TupleBase index) {
    selvonex.ObjectiveInstance ret = new selvonex.ObjectiveInstance(amplcsharpPINVOKE.BasicEntityObjective_get__SWIG_1(swigCPtr, TupleBase.getCPtr(index)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Parameter view; get returns a VariantRef wrapper rather than an instance type.
/// </summary>
internal class BasicEntityParameter : Entity {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer, this class keeps cPtr.
  /// </summary>
  internal BasicEntityParameter(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.BasicEntityParameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicEntityParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicEntityParameter() {
    Dispose();
  }

  /// <summary>
  /// Same two-step release: delete_BasicEntityParameter when owning, then base.Dispose only clears
  /// the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_BasicEntityParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ParameterIterator begin() {
    ParameterIterator ret = new ParameterIterator(amplcsharpPINVOKE.BasicEntityParameter_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterIterator end() {
    ParameterIterator ret = new ParameterIterator(amplcsharpPINVOKE.BasicEntityParameter_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ParameterIterator find(TupleBase t) {
    ParameterIterator ret = new ParameterIterator(amplcsharpPINVOKE.BasicEntityParameter_find(swigCPtr, TupleBase.getCPtr(t)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned VariantRef is marked as owner of the pointer native code returns.
  /// </summary>
  public selvonex.VariantRef get() {
    selvonex.VariantRef ret = new selvonex.VariantRef(amplcsharpPINVOKE.BasicEntityParameter_get__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.VariantRef get(TupleBase index) {
    selvonex.VariantRef ret = new selvonex.VariantRef(amplcsharpPINVOKE.BasicEntityParameter_get__SWIG_1(swigCPtr, TupleBase.getCPtr(index)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Set view with the same pointer and disposal scheme.
/// </summary>
internal class BasicEntitySet : Entity {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer, this class keeps cPtr.
  /// </summary>
  internal BasicEntitySet(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.BasicEntitySet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicEntitySet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicEntitySet() {
    Dispose();
  }

  /// <summary>
  /// Derived delete first; the cleared flag stops base.Dispose from deleting again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_BasicEntitySet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public SetIterator begin() {
    SetIterator ret = new SetIterator(amplcsharpPINVOKE.BasicEntitySet_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SetIterator end() {
    SetIterator ret = new SetIterator(amplcsharpPINVOKE.BasicEntitySet_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned iterator wrapper from the native lookup of t.
  /// </summary>
  public SetIterator find(TupleBase t) {
    SetIterator ret = new SetIterator(amplcsharpPINVOKE.BasicEntitySet_find(swigCPtr, TupleBase.getCPtr(t)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.SetInstance get() {
    selvonex.SetInstance ret = new selvonex.SetInstance(amplcsharpPINVOKE.BasicEntitySet_get__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.SetInstance get(TupleBase index) {
    selvonex.SetInstance ret = new selvonex.SetInstance(amplcsharpPINVOKE.BasicEntitySet_get__SWIG_1(swigCPtr, TupleBase.getCPtr(index)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Variable view with the same pointer and disposal scheme.
/// </summary>
internal class BasicEntityVariable : Entity {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer, this class keeps cPtr.
  /// </summary>
  internal BasicEntityVariable(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.BasicEntityVariable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicEntityVariable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicEntityVariable() {
    Dispose();
  }

  /// <summary>
  /// Derived delete first; base.Dispose then only zeroes its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_BasicEntityVariable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public VariableIterator begin() {
    VariableIterator ret = new VariableIterator(amplcsharpPINVOKE.BasicEntityVariable_begin(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VariableIterator end() {
    VariableIterator ret = new VariableIterator(amplcsharpPINVOKE.BasicEntityVariable_end(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VariableIterator find(TupleBase t) {
    VariableIterator ret = new VariableIterator(amplcsharpPINVOKE.BasicEntityVariable_find(swigCPtr, TupleBase.getCPtr(t)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.VariableInstance get() {
    selvonex.VariableInstance ret = new selvonex.VariableInstance(amplcsharpPINVOKE.BasicEntityVariable_get__SWIG_0(swigCPtr), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null index is passed as a zero pointer; the result owns its native instance.
  /// </summary>
  public selvonex.VariableInstance get(TupleBase index) {
    selvonex.VariableInstance ret = new selvonex.VariableInstance(amplcsharpPINVOKE.BasicEntityVariable_get__SWIG_1(swigCPtr, TupleBase.getCPtr(index)), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
