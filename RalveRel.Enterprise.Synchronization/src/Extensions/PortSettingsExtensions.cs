/*
 * Copies port settings into a new serial ConnectionParameter field by field, mapping FlowControl
 * to Handshake, for the AutoConfig that coordinator and end-device configuration write to the
 * modem.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class PortSettingsExtensions
    {
        internal static ConnectionParameter ToConnectionParameters(this IPortSettings value) =>
            new ConnectionParameter()
            {
                BaudRate = value.BaudRate,
                DataBits = value.DataBits,
                Handshake = value.FlowControl,
                ParityBit = value.ParityBit,
                StopBits = value.StopBits
            };
    }
}
