using System;
using System.Runtime.InteropServices;

namespace selvonex
{
  /// <summary>
  /// A value of the engine: a number or a string.
  /// </summary>
  public class Variant : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Variant(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    ~Variant() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            amplcsharpPINVOKE.delete_Variant(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public bool IsString {
      get { return amplcsharpPINVOKE.Variant_isString(swigCPtr); }
    }

    /// <summary>
    /// The number; 0 for a string.
    /// </summary>
    public double Dbl {
      get { return amplcsharpPINVOKE.Variant_dbl(swigCPtr); }
    }

    /// <summary>
    /// The string; empty for a number.
    /// </summary>
    public string Str {
      get { return amplcsharpPINVOKE.Variant_str(swigCPtr); }
    }

    public override string ToString() {
      return amplcsharpPINVOKE.Variant_toString(swigCPtr);
    }
  }

  /// <summary>
  /// Returned by the typed get of BasicEntityParameter, which no public member reaches.
  /// </summary>
  internal class VariantRef {
    internal VariantRef(IntPtr cPtr, bool cMemoryOwn) {
    }
  }
}
