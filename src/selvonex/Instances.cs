using System;

namespace selvonex
{
  // Returned by the typed get of the BasicEntity classes, which no public member reaches.

  internal class ConstraintInstance {
    internal ConstraintInstance(IntPtr cPtr, bool cMemoryOwn) {
    }
  }

  internal class ObjectiveInstance {
    internal ObjectiveInstance(IntPtr cPtr, bool cMemoryOwn) {
    }
  }

  internal class SetInstance {
    internal SetInstance(IntPtr cPtr, bool cMemoryOwn) {
    }
  }

  internal class VariableInstance {
    internal VariableInstance(IntPtr cPtr, bool cMemoryOwn) {
    }
  }
}
