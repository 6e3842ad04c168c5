/*
 * Exposes a native vector of resolution type values as a read-only managed collection. Count and
 * the indexer call size and getitem every time, so every read reaches native code. The nested
 * enumerator advances by index from -1, loads each element eagerly in MoveNext, and serves it from
 * Current until the next step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class ResolutionTypeVector : IEnumerable<ResolutionTypeProxy>
{
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Marks whether Dispose must delete the native vector; true for instances made by the public
  /// constructor.
  /// </summary>
  protected bool swigCMemOwn;

  internal ResolutionTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(ResolutionTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResolutionTypeVector() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes explicit and finalizer calls. An owned vector is deleted once, then the
  /// zeroed handle turns repeat calls into no-ops apart from suppressing finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_ResolutionTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Forwards straight to getitem; negative or too-large indexes are left to native code to report.
  /// </summary>
  public ResolutionTypeProxy this[int index]  
  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read goes to native size, so the value can change between calls if the vector changes.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<ResolutionTypeProxy> System.Collections.Generic.IEnumerable<ResolutionTypeProxy>.GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this);
  }

  public ResolutionTypeVectorEnumerator GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this); 
  }

  public sealed class ResolutionTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ResolutionTypeProxy>
  {
    private ResolutionTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ResolutionTypeVectorEnumerator(ResolutionTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// For Count 4, four MoveNext calls end at index 3. The fifth returns false and keeps index 3,
    /// so Current keeps returning item 3, and only a shrink below 4 triggers the finished error.
    /// </summary>
    public ResolutionTypeProxy Current {
      get {
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }
        return (ResolutionTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// The element is fetched here, not in Current, so Current never calls native code.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex + 1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    
    /// <summary>
    /// Resets the position only and leaves the vector alive.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecScannerPINVOKE.ResolutionTypeVector_size(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value from native code is cast to ResolutionTypeProxy unchecked.
  /// </summary>
  public ResolutionTypeProxy getitem(int index) {
    ResolutionTypeProxy ret = (ResolutionTypeProxy)BrimetoBrasatecScannerPINVOKE.ResolutionTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native vector owned by this proxy; a pending native exception is rethrown after
  /// construction.
  /// </summary>
  public ResolutionTypeVector() : this(BrimetoBrasatecScannerPINVOKE.new_ResolutionTypeVector(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
