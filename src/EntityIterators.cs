using System;
using System.Runtime.InteropServices;

// The typed begin, end, find and get of the BasicEntity classes, which no public member reaches,
// return these; they hold only what those calls need.

internal class ConstraintIterator {
  internal ConstraintIterator(IntPtr cPtr, bool cMemoryOwn) {
  }
}

internal class ObjectiveIterator {
  internal ObjectiveIterator(IntPtr cPtr, bool cMemoryOwn) {
  }
}

internal class ParameterIterator {
  internal ParameterIterator(IntPtr cPtr, bool cMemoryOwn) {
  }
}

internal class SetIterator {
  internal SetIterator(IntPtr cPtr, bool cMemoryOwn) {
  }
}

internal class VariableIterator {
  internal VariableIterator(IntPtr cPtr, bool cMemoryOwn) {
  }
}

internal class TupleBase {
  private HandleRef swigCPtr;

  internal static HandleRef getCPtr(TupleBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
