/*
 * Builds a ConnectionParameter from a node's stored serial settings; PlcSyncService.TryConnect
 * adds the port name before it connects.
 */
using RalveRel.Enterprise.Common.Entities;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class PortSettingsExtensions
    {
        internal static ConnectionParameter ToConnectionParameters(this IPortSettings value)
        {
            return new ConnectionParameter(value.BaudRate, value.DataBits, value.StopBits, value.FlowControl, value.ParityBit);
        }
    }
}
