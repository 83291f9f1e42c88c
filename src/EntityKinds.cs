using System;
using System.Runtime.InteropServices;

/// <summary>
/// A constraint entity of the engine. Its pointer is upcast for BasicEntityConstraint, and this class deletes
/// the native object when it owns it.
/// </summary>
internal class Constraint : BasicEntityConstraint {
  private HandleRef swigCPtr;

  internal Constraint(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.Constraint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Constraint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Constraint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

/// <summary>
/// A objective entity of the engine. Its pointer is upcast for BasicEntityObjective, and this class deletes
/// the native object when it owns it.
/// </summary>
internal class Objective : BasicEntityObjective {
  private HandleRef swigCPtr;

  internal Objective(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.Objective_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Objective() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Objective(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

/// <summary>
/// A parameter entity of the engine. Its pointer is upcast for BasicEntityParameter, and this class deletes
/// the native object when it owns it.
/// </summary>
internal class Parameter : BasicEntityParameter {
  private HandleRef swigCPtr;

  internal Parameter(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.Parameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Parameter() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Parameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

/// <summary>
/// A set entity of the engine. Its pointer is upcast for BasicEntitySet, and this class deletes
/// the native object when it owns it.
/// </summary>
internal class Set : BasicEntitySet {
  private HandleRef swigCPtr;

  internal Set(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.Set_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Set() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Set(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

/// <summary>
/// A variable entity of the engine. Its pointer is upcast for BasicEntityVariable, and this class deletes
/// the native object when it owns it.
/// </summary>
internal class Variable : BasicEntityVariable {
  private HandleRef swigCPtr;

  internal Variable(IntPtr cPtr, bool cMemoryOwn) : base(amplcsharpPINVOKE.Variable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~Variable() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_Variable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
