/*
 * Finds a node's DeviceType by reading the NodeAttribute on its runtime class, including inherited
 * attributes.
 */
using EntityCommon = RalveRel.Enterprise.Common.Entities;
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Synchronization.Attributes;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class NodeExtensions
    {
        /// <summary>
        /// If the class has no NodeAttribute, indexing with [0] throws instead of returning
        /// default.
        /// </summary>
        internal static DeviceType GetDeviceType(
            this EntityCommon.INode node
            ) => (node.GetType().GetCustomAttributes(typeof(NodeAttribute), true)[0] as NodeAttribute)?.NodeType ?? default;

    }
}
