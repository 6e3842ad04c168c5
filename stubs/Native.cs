// Stand-in for the native Brasatec driver (a device, not rebuilt): the handle table and the
// pending-exception slot that the P/Invoke entry points of this folder share, in-process.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Stubs
{
	/// <summary>
	/// An object of the simulated native side. It gets its handle when first handed out and keeps it
	/// until it is deleted.
	/// </summary>
	internal abstract class NativeObject
	{
		internal IntPtr Handle;

		/// <summary>
		/// Objects that are deleted together with this one.
		/// </summary>
		internal virtual IEnumerable<NativeObject> Parts
		{
			get { return Array.Empty<NativeObject>(); }
		}

		internal T Copy<T>() where T : NativeObject
		{
			var copy = (T)MemberwiseClone();
			copy.Handle = IntPtr.Zero;
			return copy;
		}
	}

	/// <summary>
	/// Every entry point runs under one lock and turns a refusal into the calling thread's pending
	/// exception instead of throwing it across the boundary.
	/// </summary>
	internal static class Native
	{
		internal static readonly object Sync = new object();

		private static readonly Dictionary<IntPtr, NativeObject> Objects = new Dictionary<IntPtr, NativeObject>();

		private static long _lastHandle = 0x10000;

		[ThreadStatic]
		private static Exception _pending;

		internal static bool Pending
		{
			get { return _pending != null; }
		}

		internal static Exception Retrieve()
		{
			var pending = _pending;
			_pending = null;
			return pending;
		}

		internal static T Call<T>(Func<T> body)
		{
			try
			{
				lock(Sync)
				{
					return body();
				}
			}
			catch(Exception e)
			{
				_pending = e;
				return default(T);
			}
		}

		internal static void Call(Action body)
		{
			Call(() =>
			{
				body();
				return 0;
			});
		}

		internal static IntPtr HandleOf(NativeObject nativeObject)
		{
			if(nativeObject == null)
				return IntPtr.Zero;

			lock(Sync)
			{
				if(nativeObject.Handle == IntPtr.Zero)
				{
					_lastHandle += 16;
					nativeObject.Handle = new IntPtr(_lastHandle);
					Objects.Add(nativeObject.Handle, nativeObject);
				}
				return nativeObject.Handle;
			}
		}

		internal static T Get<T>(HandleRef handle) where T : class
		{
			if(handle.Handle == IntPtr.Zero)
				throw new ArgumentNullException("handle", "Null pointer");

			NativeObject nativeObject;
			lock(Sync)
			{
				Objects.TryGetValue(handle.Handle, out nativeObject);
			}
			if(nativeObject == null)
				throw new InvalidOperationException("No native object at handle 0x" + handle.Handle.ToString("x"));

			var result = nativeObject as T;
			if(result == null)
				throw new InvalidCastException("The native object at this handle is a " + nativeObject.GetType().Name + ", not a " + typeof(T).Name);
			return result;
		}

		/// <summary>
		/// A dynamic cast: the same handle when the object is of that kind, else a null pointer.
		/// </summary>
		internal static IntPtr Cast<T>(HandleRef handle, Func<T, bool> isOfKind = null) where T : class
		{
			if(handle.Handle == IntPtr.Zero)
				return IntPtr.Zero;

			var result = Get<NativeObject>(handle) as T;
			return result != null && (isOfKind == null || isOfKind(result)) ? handle.Handle : IntPtr.Zero;
		}

		internal static T At<T>(IReadOnlyList<T> items, int index)
		{
			if(index < 0 || index >= items.Count)
				throw new ArgumentOutOfRangeException("index", index, "Index out of range");
			return items[index];
		}

		internal static void Delete(HandleRef handle)
		{
			Release(Get<NativeObject>(handle));
		}

		internal static void Release(NativeObject nativeObject)
		{
			lock(Sync)
			{
				if(nativeObject.Handle != IntPtr.Zero)
				{
					Objects.Remove(nativeObject.Handle);
					nativeObject.Handle = IntPtr.Zero;
				}
				foreach(var part in nativeObject.Parts)
					Release(part);
			}
		}
	}
}
