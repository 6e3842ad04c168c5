/*
 * Presents a native vector of 3D points as a .NET collection of I3DPointProxy that can only be
 * read. size and getitem call into the native library and throw any exception it left pending, and
 * Count, the indexer and the nested enumerator are all built on those two calls. Items come back
 * as proxies that do not own their elements. The vector itself is deleted on Dispose or
 * finalization only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class I3DPointVectorSCANNER : IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. The public constructor sets it to true, and internal
  /// callers choose the value.
  /// </summary>
  protected bool swigCMemOwn;

  internal I3DPointVectorSCANNER(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(I3DPointVectorSCANNER obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointVectorSCANNER() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The ownership flag is cleared first, so the native vector is released at most once
          // even if Dispose runs again.
          BrimetoBrasatecScannerPINVOKE.delete_I3DPointVectorSCANNER(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy> IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>.GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  public I3DPointVectorSCANNEREnumerator GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  // Type-safe enumerator
  public sealed class I3DPointVectorSCANNEREnumerator : IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>
    , System.Collections.IEnumerator
   {
    private I3DPointVectorSCANNER collectionRef;
    private int currentIndex;
    /// <summary>
    /// Current returns this stored proxy instead of calling getitem again, so repeated reads of
    /// Current return the same wrapper object.
    /// </summary>
    private object currentObject;

    public I3DPointVectorSCANNEREnumerator(I3DPointVectorSCANNER collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Each successful step fetches the element through the indexer, which builds a new proxy for
      // every item. An empty vector makes the first call return false.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = BrimetoBrasatecScannerPINVOKE.I3DPointVectorSCANNER_size(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy getitem(int index) {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.I3DPointVectorSCANNER_getitem(swigCPtr, index);
    // A zero native pointer gives null. Otherwise the proxy is made with ownership false, so
    // disposing it leaves the element to the vector.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector and marks it owned, so this proxy deletes it when disposed.
  /// </summary>
  public I3DPointVectorSCANNER() : this(BrimetoBrasatecScannerPINVOKE.new_I3DPointVectorSCANNER(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
