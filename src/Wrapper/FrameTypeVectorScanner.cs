/*
 * Presents a native vector of frame types as a .NET collection that can only be read. Count and
 * the indexer forward to size and getitem, which call into the native library and throw any
 * exception it left pending. The nested enumerator walks the vector through those same two calls,
 * so each step crosses into native code. The vector itself is deleted on Dispose or finalization
 * only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class FrameTypeVectorScanner : IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native vector. It is protected so subclasses can read and
  /// clear it.
  /// </summary>
  protected bool swigCMemOwn;

  internal FrameTypeVectorScanner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FrameTypeVectorScanner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameTypeVectorScanner() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zeroed handle marks the proxy as disposed, so repeat calls from user code and from the
      // finalizer do not reach the native delete again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_FrameTypeVectorScanner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy> IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  /// <summary>
  /// The public typed GetEnumerator lets foreach use the sealed enumerator directly, and the two
  /// interface versions return the same kind.
  /// </summary>
  public FrameTypeVectorScannerEnumerator GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class FrameTypeVectorScannerEnumerator : IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>
    , System.Collections.IEnumerator
   {
    private FrameTypeVectorScanner collectionRef;
    /// <summary>
    /// -1 means MoveNext has not been called yet, or Reset or Dispose has run.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public FrameTypeVectorScannerEnumerator(FrameTypeVectorScanner collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so this throws if the native vector has shrunk below the
        // current position since the last MoveNext.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // The size is read again on every call. With 3 items the index goes -1, 0, 1, 2, and the
      // fourth call returns false because 3 < 3 is false, which leaves the index at 2.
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
    uint ret = BrimetoBrasatecScannerPINVOKE.FrameTypeVectorScanner_size(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy getitem(int index) {
    int ret = BrimetoBrasatecScannerPINVOKE.FrameTypeVectorScanner_getitem(swigCPtr, index);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    // The native call returns a plain int that is cast straight to the enum without a range check,
    // so an unknown value passes through as an unnamed FrameTypeProxy.
    return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy)ret;
  }

  public FrameTypeVectorScanner() : this(BrimetoBrasatecScannerPINVOKE.new_FrameTypeVectorScanner(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
