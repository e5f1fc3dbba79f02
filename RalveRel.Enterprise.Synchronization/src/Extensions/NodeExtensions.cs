/*
 * Finds a node's device type from the Node attribute on its runtime type, including inherited
 * attributes. A null node throws ArgumentNullException, and a type without the attribute throws
 * InvalidOperationException.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Attributes;
using System;
using System.Linq;

namespace RalveRel.Enterprise.Synchronization.Extensions
{
    internal static class NodeExtensions
    {
        internal static DeviceType GetDeviceType(this INode node)
        {
            if (node is null)
            {
                throw new ArgumentNullException(nameof(node));
            }

            var attributes = node.GetType().GetCustomAttributes(typeof(NodeAttribute), true);

            // If several attributes are present, the first one is used.
            return attributes.Any()
                ? ((NodeAttribute[])attributes).First().NodeType
                : throw new InvalidOperationException(nameof(attributes));
        }
    }
}
