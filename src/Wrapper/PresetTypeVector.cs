/*
 * Exposes a native vector of preset values to managed code as an indexable, enumerable collection
 * with no mutators. Count and the indexer forward to size and getitem on each access, so nothing
 * is cached on the managed side. The nested enumerator steps from index -1 upward, fetching each
 * element through the indexer as MoveNext advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class PresetTypeVector : IEnumerable<PresetTypeProxy>
{
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set only when this proxy created the native vector; it controls whether Dispose deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  internal PresetTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(PresetTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PresetTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Deletion happens only for an owned vector, inside a lock on this object. Afterwards the handle
  /// is zero, which makes later calls skip deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_PresetTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The index is passed unchecked to getitem; an out-of-range index is reported only through the
  /// native pending exception.
  /// </summary>
  public PresetTypeProxy this[int index]  
  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The unsigned native size is fetched anew and cast to int on each read.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<PresetTypeProxy> System.Collections.Generic.IEnumerable<PresetTypeProxy>.GetEnumerator() {
    return new PresetTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new PresetTypeVectorEnumerator(this);
  }

  public PresetTypeVectorEnumerator GetEnumerator() {
    return new PresetTypeVectorEnumerator(this); 
  }

  public sealed class PresetTypeVectorEnumerator : System.Collections.Generic.IEnumerator<PresetTypeProxy>
  {
    private PresetTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PresetTypeVectorEnumerator(PresetTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// With Count 2, Current throws before the first MoveNext and returns items 0 and 1 after the
    /// next two calls. After MoveNext returns false it still returns item 1, unless the vector has
    /// shrunk meanwhile.
    /// </summary>
    public PresetTypeProxy Current {
      get {
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }
        return (PresetTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Because Count is queried on every step, a vector that grows during enumeration yields the
    /// extra elements.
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
    /// Dispose and Reset both return to the unstarted state; the collection is unaffected.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecScannerPINVOKE.PresetTypeVector_size(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is cast to PresetTypeProxy with no managed validation.
  /// </summary>
  public PresetTypeProxy getitem(int index) {
    PresetTypeProxy ret = (PresetTypeProxy)BrimetoBrasatecScannerPINVOKE.PresetTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a fresh native vector that this proxy owns and deletes on Dispose.
  /// </summary>
  public PresetTypeVector() : this(BrimetoBrasatecScannerPINVOKE.new_PresetTypeVector(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
