/*
 * Presents a native vector of point format values as a read-only managed collection that can be
 * indexed and enumerated. Count and the indexer call size and getitem on every access, so each
 * read goes to native code and reflects the vector's current contents. The nested enumerator walks
 * indices 0 to Count-1 through the indexer, fetching an element each time MoveNext advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class PointFormatTypeVector : IEnumerable<PointFormatTypeProxy>
{
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True for vectors made by the public constructor; Dispose then deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal PointFormatTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(PointFormatTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointFormatTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Under the lock, only an owned vector is deleted. The handle is then zeroed so a repeat call or
  /// the finalizer does nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_PointFormatTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// There is no managed bounds check: the index goes straight to getitem, and native errors come
  /// back as pending exceptions.
  /// </summary>
  public PointFormatTypeProxy this[int index]  
  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Reads the native size on every access rather than caching it.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<PointFormatTypeProxy> System.Collections.Generic.IEnumerable<PointFormatTypeProxy>.GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returns the concrete enumerator type, so foreach binds to it directly rather than through the
  /// interface.
  /// </summary>
  public PointFormatTypeVectorEnumerator GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this); 
  }

  public sealed class PointFormatTypeVectorEnumerator : System.Collections.Generic.IEnumerator<PointFormatTypeProxy>
  {
    private PointFormatTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PointFormatTypeVectorEnumerator(PointFormatTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Example with Count 3: after three MoveNext calls the index is 2 and Current returns item 2.
    /// A fourth MoveNext returns false and leaves the index at 2, so Current still returns item 2.
    /// The "finished" error appears only if the vector has shrunk below index+1.
    /// </summary>
    public PointFormatTypeProxy Current {
      get {
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }
        return (PointFormatTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is reread on each step, so elements added or removed during enumeration change where
    /// it stops.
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
    /// Only rewinds the position; the vector itself is not released.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecScannerPINVOKE.PointFormatTypeVector_size(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PointFormatTypeProxy getitem(int index) {
    PointFormatTypeProxy ret = (PointFormatTypeProxy)BrimetoBrasatecScannerPINVOKE.PointFormatTypeVector_getitem(swigCPtr, index);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector that this proxy owns.
  /// </summary>
  public PointFormatTypeVector() : this(BrimetoBrasatecScannerPINVOKE.new_PointFormatTypeVector(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
