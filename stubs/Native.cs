// Stand-in for the native part of the modem maker's device library: the native device and
// connection handles and the calls that RenteDor.CLR makes on them. The simulated modem (Device.cs)
// never allocates a native handle, so these only let RenteDor.CLR's wrappers compile and run.
namespace RenteDor.GenericProtocol
{
    internal struct Device { }

    internal struct Connection { }
}

namespace RenteDor.CLR.GenericProtocol
{
    public abstract partial class Device
    {
        partial void OnDisposing();
        partial void OnFinalizing();
    }

    public abstract partial class Connection
    {
        partial void OnDisposing();
        partial void OnFinalizing();
    }
}

internal static unsafe class NativeMethods
{
    internal static void Delete(void* pointer) => System.Runtime.InteropServices.NativeMemory.Free(pointer);

    // A simulated connection has no native lock to take.
    internal static void Core_Connection_Lock(RenteDor.GenericProtocol.Connection* connection) { }

    internal static void Core_Connection_Unlock(RenteDor.GenericProtocol.Connection* connection) { }
}
