/*
 * Wraps a native table that is built in two steps. The constructor fixes the column headers and
 * how many of the leading columns are index columns, then addRow appends rows of mixed string and
 * number cells. Readers get the row and column counts, a header for each column, a cell as a
 * Variant, or the whole table as text.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native table of index columns followed by value columns, each cell a number or a string.
/// </summary>
internal class DataFrameBase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataFrameBase(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataFrameBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataFrameBase() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          amplcsharpPINVOKE.delete_DataFrameBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A marshalled string array carries no length to native code, so count supplies it. For example,
  /// 1 index column with headers {"FOOD", "cost"} and count 2 makes a table keyed by FOOD with one
  /// value column.
  /// </summary>
  public DataFrameBase(int numberOfIndexColumns, string[] headers, int count) : this(amplcsharpPINVOKE.new_DataFrameBase(numberOfIndexColumns, headers, count), true) {
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds one row; a cell is strings[i] where that is not null, else numbers[i].
  /// </summary>
  public void addRow(string[] strings, double[] numbers, int count) {
    // Both arrays are indexed by column. For example, the row BEEF 3.19 is strings {"BEEF", null}
    // with numbers {0, 3.19}.
    amplcsharpPINVOKE.DataFrameBase_addRow(swigCPtr, strings, numbers, count);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getNumRows() {
    int ret = amplcsharpPINVOKE.DataFrameBase_getNumRows(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int getNumCols() {
    int ret = amplcsharpPINVOKE.DataFrameBase_getNumCols(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getHeader(int col) {
    string ret = amplcsharpPINVOKE.DataFrameBase_getHeader(swigCPtr, col);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public selvonex.Variant getValue(int row, int col) {
    // The Variant is built with ownership true, so the caller takes over the native cell object.
    selvonex.Variant ret = new selvonex.Variant(amplcsharpPINVOKE.DataFrameBase_getValue(swigCPtr, row, col), true);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = amplcsharpPINVOKE.DataFrameBase_toString(swigCPtr);
    if (amplcsharpPINVOKE.SWIGPendingException.Pending) throw amplcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
