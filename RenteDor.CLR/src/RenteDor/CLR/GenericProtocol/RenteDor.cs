using System;

namespace RenteDor.CLR.GenericProtocol
{
	/// <summary>
	/// Values are cast to int and passed as levels of increasing length.
	/// </summary>
	public enum Timeout : int
	{
		STANDARD = 0, //! Standard communications timeout
		EXTENDED = 1, //! Extended timeout if standard too short
		EXTREME = 2   //! Extreme timeout in case that's needed.
	}

	public abstract unsafe partial class Device : IDisposable
	{
		private global::RenteDor.GenericProtocol.Device* _device;

		/// <summary>
		/// The native pointer is exposed untyped; only derived classes may replace it, and the base
		/// class never frees it.
		/// </summary>
		public void* device
		{
			get
			{
				return _device;
			}
			protected set
			{
				_device = (global::RenteDor.GenericProtocol.Device*)value;
			}
		}

		public Device()
		{
			_device = null;
		}

		/// <summary>
		/// The disposing flag tells explicit disposal from finalization; only OnDisposing may touch
		/// other managed objects, since in the finalizer they may already be collected.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				OnDisposing();
			else
				OnFinalizing();
		}

		public void Dispose()
		{
			Dispose(true);
			// The object is already cleaned up, so the finalizer must not run again and call
			// OnFinalizing afterwards.
			GC.SuppressFinalize(this);
		}

		~Device()
		{
			Dispose(false);
		}
	}

	public abstract unsafe partial class Connection : IDisposable
	{
		private global::RenteDor.GenericProtocol.Connection* _connection;

		/// <summary>
		/// Unlike Device, the setter is public, so any caller can swap the native connection
		/// handle.
		/// </summary>
		public void* connection
		{
			get
			{
				return _connection;
			}
			set
			{
				_connection = (global::RenteDor.GenericProtocol.Connection*)value;
			}
		}

		public Connection()
		{
			_connection = null;
		}

		/// <summary>
		/// Lock and Unlock pass the raw handle as is; a null handle reaches the native call
		/// unchanged.
		/// </summary>
		public void Lock()
		{
			NativeMethods.Core_Connection_Lock(_connection);
			// Keeps this wrapper reachable until the native lock call returns, so a finalizer
			// cannot release the connection while it is in use.
			GC.KeepAlive(this);
		}

		public void Unlock()
		{
			NativeMethods.Core_Connection_Unlock(_connection);
			GC.KeepAlive(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				OnDisposing();
			else
				OnFinalizing();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~Connection()
		{
			Dispose(false);
		}
	}

	/// <summary>
	/// Values are cast to int and must stay in step with the native result codes; Ok is zero.
	/// </summary>
	public enum Result : int
	{
		Ok = 0,					//! No error
		Error = 1,				//! Generic error
		Timeout = 2,			//! Response timeout
		ErrorPort = 3,			//! Serial port error
		ErrorWrongAddress = 4,	//! Response has wrong address
		ErrorFormat = 5,		//! Wrong frame/message format
		ErrorCrc = 6,			//! Wrong message CRC
		ErrorNak = 7,			//! A NAK frame received
		ErrorWrongCommand = 8,	//! Command is not valid for type
		ErrorCommandFail = 9	//! Request command failed on device
	}
}
