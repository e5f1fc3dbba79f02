/*
 * Keeps a process-wide stack of cleanup delegates and runs them when the current AppDomain unloads
 * or the process exits. The static constructor creates the lock before the singleton instance,
 * whose constructor subscribes one handler to both events. AddHandler pushes delegates under that
 * lock, and the unload handler walks the stack under the same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
	///A singleton class used internally for calling module cleanup events on appdomain unload.
	internal class ModuleUninitializer : Stack
	{
		private static object m_lock;
		internal static ModuleUninitializer _ModuleUninitializer;

		[SecurityCritical]
		static ModuleUninitializer()
		{
			m_lock = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler handler = new EventHandler(SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}

		// Add a delegate to "Singleton"
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool takenLock = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				Monitor.Enter(m_lock, ref takenLock);
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally
			{
				if (takenLock)
					Monitor.Exit(m_lock);
			}
		}

		[SecurityCritical, PrePrepareMethod]
		private void SingletonDomainUnload(Object source, EventArgs arguments)
		{
			bool takenLock = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				Monitor.Enter(m_lock, ref takenLock);

				// Stack enumeration yields the top first, so handlers added A then B run B then A.
				foreach (EventHandler handler in this)
					handler(source, arguments);
			}
			finally
			{
				if (takenLock)
					Monitor.Exit(m_lock);
			}
		}
	}
}
