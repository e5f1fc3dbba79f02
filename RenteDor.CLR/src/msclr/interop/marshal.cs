/*
 * Holds disposable helpers that move managed strings into native memory, plus a context that frees
 * them together. UnicodeStringMarshaler copies a string into unmanaged memory with
 * Marshal.StringToHGlobalUni and writes the pointer into the caller's slot. Disposal or
 * finalization frees that memory. NativeMemoryHolder releases a native sbyte buffer through
 * NativeMethods.Delete. marshal_context keeps such objects in _clean_up_list and disposes them
 * when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
	internal class context_node_base
	{
		public context_node_base()
		{
		}

		public static bool _Needs_Context = true;
	}

	internal class ContextFreeNode : context_node_base
	{
		public ContextFreeNode()
		{
		}

		/// <summary>
		/// new hides the base field, so ContextFreeNode._Needs_Context reads false while
		/// context_node_base._Needs_Context stays true.
		/// </summary>
		public static new bool _Needs_Context = false;
	}

	internal unsafe class NativeMemoryHolder : context_node_base, IDisposable
	{
		private sbyte* _ptr;

		private void Destroy()
		{
			Free();
		}

		private void Free()
		{
			NativeMethods.Delete(_ptr);
			_ptr = null;
			// KeepAlive stops the finalizer from running while Delete is still using _ptr.
			GC.KeepAlive(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				Destroy();
			else
				Free();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~NativeMemoryHolder()
		{
			Dispose(false);
		}
	}

	internal unsafe class UnicodeStringMarshaler : context_node_base, IDisposable
	{
		private IntPtr _ip;

		public UnicodeStringMarshaler(char** _to_object, string _from_object)
		{
			// The pointer refers to the unmanaged copy, so it stays valid only until this object
			// is disposed or finalized.
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (char*)_ip.ToPointer();
		}

		private void Destroy()
		{
			Free();
		}

		private void Free()
		{
			// The zero check makes freeing a no-op when nothing was allocated or it was freed already.
			if (_ip != IntPtr.Zero)
				Marshal.FreeHGlobal(this._ip);
			_ip = IntPtr.Zero;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				Destroy();
			else
				Free();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~UnicodeStringMarshaler()
		{
			Dispose(false);
		}
	}

	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		/// <summary>
		/// Disposes entries in list order; entries that are not IDisposable are skipped. Each
		/// marshaler frees its memory once, so a second clean-up frees nothing.
		/// </summary>
		private void CleanUp()
		{
			IDisposable c;
			object comp = null;
			LinkedList<object>.Enumerator e = _clean_up_list.GetEnumerator();
			while (e.MoveNext())
			{
				comp = e.Current;
				c = comp as IDisposable;
				if (c != null)
				{
					c.Dispose();
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// On finalization the list is left alone; only an explicit Dispose walks it.
			if (disposing)
				CleanUp();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public class ContextToken
		{
			public ContextToken()
			{
			}
		}
	}
}
