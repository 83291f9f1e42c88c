/*
 * Declares the native entry points that the wrappers call and sets up how native errors reach
 * managed code. The static constructor runs once, before any member of the class is first used,
 * and hands two delegates to the native library. A failing native call invokes one of those
 * delegates, which parks an exception in a thread-static slot; every wrapper checks Pending right
 * after its native call and throws what Retrieve returns. Names follow Type_member, with new_ and
 * delete_ for lifetime, a __SWIG_n suffix telling overloads apart, and _SWIGUpcast for conversion
 * to a base-class pointer.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// P/Invoke declarations of the native engine library, one per wrapper call, and the plumbing
/// through which the native side leaves an exception pending for the wrapper to rethrow.
/// </summary>
internal class amplcsharpPINVOKE {
  /// <summary>
  /// Every DllImport binds to this name on its first call, and the first call is the registration
  /// in the static constructor. A missing library therefore surfaces as a
  /// TypeInitializationException on the first use of this class, after which the class stays
  /// unusable.
  /// </summary>
  private const string DLL = "selvonex-native";

  /// <summary>
  /// The exception a native call left on this thread, rethrown by the wrapper once the call returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an error left by a native call on one thread is thrown only
    /// by the wrapper on that thread. The slot starts null, so Pending starts false.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    /// <summary>
    /// This is the test each wrapper makes after its native call.
    /// </summary>
    public static bool Pending { get { return pendingException != null; } }

    /// <summary>
    /// A second Set before Retrieve overwrites the first, so only the latest error on a thread gets
    /// thrown.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Reading clears the slot, so an exception is thrown once and the next native call starts
    /// clean. With nothing pending it returns null, so wrappers call it only when Pending is true.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// These are the callback signatures native code uses: one reports a plain message, the other a
  /// pointer to a native engine exception.
  /// </summary>
  public delegate void ExceptionDelegate(string message);
  public delegate void SELVONEXExceptionDelegate(IntPtr cPtr);

  // Kept in static fields so the native side can call them for the life of the process.
  private static readonly ExceptionDelegate applicationDelegate = SetPendingApplicationException;
  /// <summary>
  /// Both fields are static readonly, so neither can be replaced or collected after registration.
  /// </summary>
  private static readonly SELVONEXExceptionDelegate selvonexDelegate = SetPendingSELVONEXException;

  /// <summary>
  /// A plain native failure becomes an ApplicationException carrying its message.
  /// </summary>
  private static void SetPendingApplicationException(string message) {
    SWIGPendingException.Set(new ApplicationException(message));
  }

  /// <summary>
  /// The exception is built with ownership true, unlike the false that ErrorHandler passes when it
  /// wraps the exception for error and warning.
  /// </summary>
  private static void SetPendingSELVONEXException(IntPtr cPtr) {
    SWIGPendingException.Set(new SELVONEXException(cPtr, true));
  }

  /// <summary>
  /// The method is private, so the static constructor is its only caller and registration happens
  /// once.
  /// </summary>
  [DllImport(DLL)] private static extern void SWIGRegisterExceptionCallbacks_selvonex(ExceptionDelegate application, SELVONEXExceptionDelegate selvonex);

  /// <summary>
  /// Static field initializers run before this body, so both delegates already exist when they are
  /// passed and stay alive for the process.
  /// </summary>
  static amplcsharpPINVOKE() {
    SWIGRegisterExceptionCallbacks_selvonex(applicationDelegate, selvonexDelegate);
  }

  /// <summary>
  /// Lifetime and message text of native runtime_error objects.
  /// </summary>
  [DllImport(DLL)] public static extern void delete_runtime_error(HandleRef jarg1);
  [DllImport(DLL)] public static extern string runtime_error_what(HandleRef jarg1);

  /// <summary>
  /// Converts a pointer to its base-class address. A native base need not share the derived
  /// object's address, so a raw pointer must not be used for base calls without this conversion.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXException_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_SELVONEXException(HandleRef jarg1);
  /// <summary>
  /// The constructor overloads are told apart by suffix: _0 takes a handle, _1 takes nothing, _2
  /// takes a string, and _3 takes two strings and two ints.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXException__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXException__SWIG_1();
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXException__SWIG_2(string jarg1);
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXException__SWIG_3(string jarg1, int jarg2, int jarg3, string jarg4);
  [DllImport(DLL)] public static extern string SELVONEXException_getSourceName(HandleRef jarg1);
  [DllImport(DLL)] public static extern string SELVONEXException_getMessage(HandleRef jarg1);
  [DllImport(DLL)] public static extern void SELVONEXException_setSourceName(HandleRef jarg1, string jarg2);
  /// <summary>
  /// Offset and LineNumber have getters only; no setter is declared for either.
  /// </summary>
  [DllImport(DLL)] public static extern int SELVONEXException_Offset_get(HandleRef jarg1);
  [DllImport(DLL)] public static extern int SELVONEXException_LineNumber_get(HandleRef jarg1);

  /// <summary>
  /// Entity calls take the entity handle first. getValues exists on its own and with a string array
  /// plus its count.
  /// </summary>
  [DllImport(DLL)] public static extern void delete_Entity(HandleRef jarg1);
  [DllImport(DLL)] public static extern string Entity_toString(HandleRef jarg1);
  [DllImport(DLL)] public static extern string Entity_name(HandleRef jarg1);
  [DllImport(DLL)] public static extern int Entity_indexarity(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool Entity_isScalar(HandleRef jarg1);
  [DllImport(DLL)] public static extern int Entity_numInstances(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Entity_getIndexingSets(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Entity_getValues__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern void Entity_setValues(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr Entity_getValues__SWIG_1(HandleRef jarg1, string[] jarg2, int jarg3);

  /// <summary>
  /// Each of the five BasicEntity groups declares the same seven calls in the same order: upcast,
  /// delete, begin, end, find by handle, and get with and without a handle.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_BasicEntityConstraint(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_find(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_get__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityConstraint_get__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_BasicEntityObjective(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_find(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_get__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityObjective_get__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_BasicEntityParameter(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_find(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_get__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityParameter_get__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_BasicEntitySet(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_find(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_get__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntitySet_get__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_BasicEntityVariable(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_find(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_get__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr BasicEntityVariable_get__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The derived wrapper constructors apply these. For example, new Constraint(p, true) passes
  /// Constraint_SWIGUpcast(p) to BasicEntityConstraint and keeps p itself for delete_Constraint.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr Constraint_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_Constraint(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Objective_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_Objective(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Parameter_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_Parameter(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Set_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_Set(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Variable_SWIGUpcast(IntPtr jarg1);
  [DllImport(DLL)] public static extern void delete_Variable(HandleRef jarg1);

  /// <summary>
  /// The Constraint and Objective maps declare begin, end, find by name and size, and their
  /// iterators offer equals, differs, __ref__ and postIncrement. The Parameter, Set and Variable
  /// maps add getIndex, and their iterators add clone and postIncrementBy.
  /// </summary>
  [DllImport(DLL)] public static extern void delete_EntityMapConstraint(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapConstraint_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapConstraint_end(HandleRef jarg1);
  /// <summary>
  /// find takes the entity name as a marshalled string.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr EntityMapConstraint_find(HandleRef jarg1, string jarg2);
  /// <summary>
  /// size returns uint, as the map wrappers' size() does.
  /// </summary>
  [DllImport(DLL)] public static extern uint EntityMapConstraint_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EntityMapConstraint_iterator(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool EntityMapConstraint_iterator_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EntityMapConstraint_iterator_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapConstraint_iterator___ref__(HandleRef jarg1);
  /// <summary>
  /// The Constraint and Objective map iterators wrap this result with ownership false, so managed
  /// code does not delete it.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr EntityMapConstraint_iterator_postIncrement(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EntityMapObjective(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapObjective_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapObjective_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapObjective_find(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern uint EntityMapObjective_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EntityMapObjective_iterator(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool EntityMapObjective_iterator_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EntityMapObjective_iterator_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapObjective_iterator___ref__(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapObjective_iterator_postIncrement(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EntityMapParameter(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_find(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern uint EntityMapParameter_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_getIndex(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void delete_EntityMapParameter_iterator(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool EntityMapParameter_iterator_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EntityMapParameter_iterator_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_iterator___ref__(HandleRef jarg1);
  /// <summary>
  /// clone takes two iterator handles rather than one.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_iterator_clone(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_iterator_postIncrement(HandleRef jarg1);
  /// <summary>
  /// postIncrementBy takes an int in addition to the iterator handle.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr EntityMapParameter_iterator_postIncrementBy(HandleRef jarg1, int jarg2);
  [DllImport(DLL)] public static extern void delete_EntityMapSet(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_find(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern uint EntityMapSet_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_getIndex(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void delete_EntityMapSet_iterator(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool EntityMapSet_iterator_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EntityMapSet_iterator_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_iterator___ref__(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_iterator_clone(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_iterator_postIncrement(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapSet_iterator_postIncrementBy(HandleRef jarg1, int jarg2);
  [DllImport(DLL)] public static extern void delete_EntityMapVariable(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_find(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern uint EntityMapVariable_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_getIndex(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void delete_EntityMapVariable_iterator(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool EntityMapVariable_iterator_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EntityMapVariable_iterator_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_iterator___ref__(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_iterator_clone(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_iterator_postIncrement(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EntityMapVariable_iterator_postIncrementBy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Environment stores string pairs: put adds a name and a value, and begin, end and find return
  /// iterators over pairs whose first and second are strings.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_Environment();
  [DllImport(DLL)] public static extern void delete_Environment(HandleRef jarg1);
  [DllImport(DLL)] public static extern void Environment_put(HandleRef jarg1, string jarg2, string jarg3);
  [DllImport(DLL)] public static extern IntPtr Environment_begin(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Environment_end(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr Environment_find(HandleRef jarg1, string jarg2);
  /// <summary>
  /// An empty iterator can be created directly here, unlike the map iterators.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_EnvironmentIterator();
  [DllImport(DLL)] public static extern void delete_EnvironmentIterator(HandleRef jarg1);
  /// <summary>
  /// A pair is built either from two strings or from a handle.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_EnvironmentIteratorPair__SWIG_0(string jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr new_EnvironmentIteratorPair__SWIG_1(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EnvironmentIteratorPair(HandleRef jarg1);
  [DllImport(DLL)] public static extern void EnvironmentIteratorPair_first_set(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern string EnvironmentIteratorPair_first_get(HandleRef jarg1);
  [DllImport(DLL)] public static extern void EnvironmentIteratorPair_second_set(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern string EnvironmentIteratorPair_second_get(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_EnvironmentIteratorTemplate(HandleRef jarg1);
  /// <summary>
  /// These calls take the iterator handle first. Clone is capitalized here but not on the map
  /// iterators, and each entry point is looked up by its exact method name, so the case must match
  /// the native export.
  /// </summary>
  [DllImport(DLL)] public static extern bool EnvironmentIteratorTemplate_equals(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern bool EnvironmentIteratorTemplate_differs(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EnvironmentIteratorTemplate___ref__(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EnvironmentIteratorTemplate_Clone(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern IntPtr EnvironmentIteratorTemplate_postIncrement(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr EnvironmentIteratorTemplate_postIncrementBy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The engine has two constructors, one without arguments and one taking a handle, plus delete.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXBase__SWIG_0();
  [DllImport(DLL)] public static extern IntPtr new_SELVONEXBase__SWIG_1(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_SELVONEXBase(HandleRef jarg1);
  /// <summary>
  /// Each getter takes an entity name and returns a raw pointer for a typed wrapper to hold.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getEntity(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getVariable(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getConstraint(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getObjective(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getSet(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getParameter(HandleRef jarg1, string jarg2);
  /// <summary>
  /// eval takes the model text as one marshalled string.
  /// </summary>
  [DllImport(DLL)] public static extern void SELVONEXBase_eval(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_reset(HandleRef jarg1);
  [DllImport(DLL)] public static extern void SELVONEXBase_close(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool SELVONEXBase_isRunning(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool SELVONEXBase_isBusy(HandleRef jarg1);
  [DllImport(DLL)] public static extern void SELVONEXBase_solve(HandleRef jarg1);
  /// <summary>
  /// The Async forms take one more handle after their usual arguments. By Runnable's contract, that
  /// handle is the work to run on completion, and Runnable's waiting set keeps it alive until then.
  /// </summary>
  [DllImport(DLL)] public static extern void SELVONEXBase_readAsync(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_readDataAsync(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_evalAsync(HandleRef jarg1, string jarg2, HandleRef jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_solveAsync(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_interrupt(HandleRef jarg1);
  /// <summary>
  /// cd comes in two overloads, without and with a string, and both return a string.
  /// </summary>
  [DllImport(DLL)] public static extern string SELVONEXBase_cd__SWIG_0(HandleRef jarg1);
  [DllImport(DLL)] public static extern string SELVONEXBase_cd__SWIG_1(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_setOption(HandleRef jarg1, string jarg2, string jarg3);
  /// <summary>
  /// Option getters return pointers rather than values, in line with the Optional types below,
  /// whose hasValue tells an unset option from a set one. The setters pass the typed value
  /// directly.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getOption(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getIntOption(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_setIntOption(HandleRef jarg1, string jarg2, int jarg3);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getDblOption(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_setDblOption(HandleRef jarg1, string jarg2, double jarg3);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getBoolOption(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_setBoolOption(HandleRef jarg1, string jarg2, bool jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_read(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_readData(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getValue(HandleRef jarg1, string jarg2);
  /// <summary>
  /// setData exists with and without a trailing string after its handle.
  /// </summary>
  [DllImport(DLL)] public static extern void SELVONEXBase_setData__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_setData__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern string SELVONEXBase_toString(HandleRef jarg1);
  [DllImport(DLL)] public static extern void SELVONEXBase_readTable(HandleRef jarg1, string jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_writeTable(HandleRef jarg1, string jarg2);
  /// <summary>
  /// display takes either a handle or a string array with its count. show and expand take only a
  /// handle, of the kind EntityArgs.Factory returns.
  /// </summary>
  [DllImport(DLL)] public static extern void SELVONEXBase_display__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_display__SWIG_1(HandleRef jarg1, string[] jarg2, int jarg3);
  [DllImport(DLL)] public static extern void SELVONEXBase_show(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_expand(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// After this call returns, the native side keeps only the handler's pointer. The managed handler
  /// must therefore stay referenced for as long as the engine may call it back.
  /// </summary>
  [DllImport(DLL)] public static extern void SELVONEXBase_setOutputHandler(HandleRef jarg1, HandleRef jarg2);
  [DllImport(DLL)] public static extern void SELVONEXBase_setErrorHandler(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// These getters return raw pointers to the current handlers.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getOutputHandler(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getErrorHandler(HandleRef jarg1);
  /// <summary>
  /// There is one call per entity kind, each returning a raw pointer to that kind's map.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getVariables(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getConstraints(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getObjectives(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getSets(HandleRef jarg1);
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getParameters(HandleRef jarg1);
  /// <summary>
  /// getData takes a string array plus its count, since the array crosses without a length, and
  /// returns a pointer.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr SELVONEXBase_getData(HandleRef jarg1, string[] jarg2, int jarg3);

  [DllImport(DLL)] public static extern IntPtr new_OutputHandler();
  [DllImport(DLL)] public static extern void delete_OutputHandler(HandleRef jarg1);
  /// <summary>
  /// The marshaller gives native code a function pointer that is valid only while the delegate
  /// lives. The handler classes keep each delegate alive in a field.
  /// </summary>
  [DllImport(DLL)] public static extern void OutputHandler_director_connect(HandleRef jarg1, OutputHandler.SwigDelegateOutputHandler_0 delegate0);
  [DllImport(DLL)] public static extern IntPtr new_ErrorHandler();
  [DllImport(DLL)] public static extern void delete_ErrorHandler(HandleRef jarg1);
  [DllImport(DLL)] public static extern void ErrorHandler_director_connect(HandleRef jarg1, ErrorHandler.SwigDelegateErrorHandler_0 delegate0, ErrorHandler.SwigDelegateErrorHandler_1 delegate1);
  /// <summary>
  /// Runnable has the same trio of create, delete and connect, with a single callback that takes no
  /// arguments.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_Runnable();
  [DllImport(DLL)] public static extern void delete_Runnable(HandleRef jarg1);
  [DllImport(DLL)] public static extern void Runnable_director_connect(HandleRef jarg1, Runnable.SwigDelegateRunnable_0 delegate0);

  /// <summary>
  /// Each Optional type pairs hasValue with value, so reading an option takes two native calls
  /// after the getter.
  /// </summary>
  [DllImport(DLL)] public static extern void delete_OptionalString(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool OptionalString_hasValue(HandleRef jarg1);
  [DllImport(DLL)] public static extern string OptionalString_value(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_OptionalInt(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool OptionalInt_hasValue(HandleRef jarg1);
  [DllImport(DLL)] public static extern int OptionalInt_value(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_OptionalDouble(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool OptionalDouble_hasValue(HandleRef jarg1);
  [DllImport(DLL)] public static extern double OptionalDouble_value(HandleRef jarg1);
  [DllImport(DLL)] public static extern void delete_OptionalBool(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool OptionalBool_hasValue(HandleRef jarg1);
  [DllImport(DLL)] public static extern bool OptionalBool_value(HandleRef jarg1);

  [DllImport(DLL)] public static extern void delete_Variant(HandleRef jarg1);
  /// <summary>
  /// isString tells whether str or dbl holds the cell. For example, a FOOD index cell BEEF is read
  /// through str and a cost of 3.19 through dbl.
  /// </summary>
  [DllImport(DLL)] public static extern bool Variant_isString(HandleRef jarg1);
  [DllImport(DLL)] public static extern double Variant_dbl(HandleRef jarg1);
  [DllImport(DLL)] public static extern string Variant_str(HandleRef jarg1);
  [DllImport(DLL)] public static extern string Variant_toString(HandleRef jarg1);

  /// <summary>
  /// These match the DataFrameBase wrapper one to one, with each group of array arguments followed
  /// by a count.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_DataFrameBase(int jarg1, string[] jarg2, int jarg3);
  [DllImport(DLL)] public static extern void delete_DataFrameBase(HandleRef jarg1);
  [DllImport(DLL)] public static extern void DataFrameBase_addRow(HandleRef jarg1, string[] jarg2, double[] jarg3, int jarg4);
  [DllImport(DLL)] public static extern int DataFrameBase_getNumRows(HandleRef jarg1);
  [DllImport(DLL)] public static extern int DataFrameBase_getNumCols(HandleRef jarg1);
  /// <summary>
  /// getHeader returns one managed string per column index.
  /// </summary>
  [DllImport(DLL)] public static extern string DataFrameBase_getHeader(HandleRef jarg1, int jarg2);
  [DllImport(DLL)] public static extern IntPtr DataFrameBase_getValue(HandleRef jarg1, int jarg2, int jarg3);
  [DllImport(DLL)] public static extern string DataFrameBase_toString(HandleRef jarg1);

  /// <summary>
  /// EntityArray_setitem stores an Entity handle at an int index, and EntityArgs_Factory takes the
  /// array handle and a uint count.
  /// </summary>
  [DllImport(DLL)] public static extern IntPtr new_EntityArray(int jarg1);
  [DllImport(DLL)] public static extern void delete_EntityArray(HandleRef jarg1);
  [DllImport(DLL)] public static extern void EntityArray_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);
  [DllImport(DLL)] public static extern IntPtr EntityArgs_Factory(HandleRef jarg1, uint jarg2);
  [DllImport(DLL)] public static extern void delete_EntityArgs(HandleRef jarg1);
  /// <summary>
  /// StringArray is read only: it has size and getitem, and no setter is declared.
  /// </summary>
  [DllImport(DLL)] public static extern void delete_StringArray(HandleRef jarg1);
  [DllImport(DLL)] public static extern int StringArray_size(HandleRef jarg1);
  [DllImport(DLL)] public static extern string StringArray_getitem(HandleRef jarg1, int jarg2);
}
