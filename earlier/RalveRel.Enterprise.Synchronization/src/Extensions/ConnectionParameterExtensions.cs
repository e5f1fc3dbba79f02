/*
 * Copies the five serial settings of a ConnectionParameter into a new PortSettings entity, the
 * reverse of ToConnectionParameters.
 */
using EntityPorts = RalveRel.Enterprise.Common.Entities.IPortSettings;
using RalveRel.Enterprise.Common.Entities;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class ConnectionParameterExtensions
    {
        /// <summary>
        /// The port name is not copied because PortSettings has no member for it; after converting
        /// back, PlcSyncService.TryConnect sets the name again. A null value throws
        /// NullReferenceException, since no check is made.
        /// </summary>
        internal static EntityPorts ToPortSettings(
                                                 this ConnectionParameter value
                                                 ) => new RalveRel.Enterprise.Synchronization.Entities.PortSettings
                                                 {
                                                     BaudRate =value.BaudRate,
                                                     DataBits = value.DataBits,
                                                     StopBits = value.StopBits,
                                                     FlowControl = value.FlowControl,
                                                     ParityBit = value.ParityBit
                                                 };
    }
}
