/*
 * Copies a device's serial ConnectionParameter into a new PortSettings field by field, mapping
 * Handshake to FlowControl. It is the reverse of ToConnectionParameters and feeds the payload
 * built when a node is loaded.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class ConnectionParameterExtensions
    {
        internal static IPortSettings ToPortSettings(this ConnectionParameter value) =>
            new PortSettings()
            {
                BaudRate = value.BaudRate,
                DataBits = value.DataBits,
                FlowControl = value.Handshake,
                ParityBit = value.ParityBit,
                StopBits = value.StopBits
            };
    }
}
