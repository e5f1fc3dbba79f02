/*
 * Marks a node entity class with the device type that GetDeviceType reads to choose its
 * configurator.
 */
using System;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NodeAttribute : Attribute
    {
        public NodeAttribute(
            DeviceType nodeType
            ) => NodeType = nodeType;

        public DeviceType NodeType { set; get; }
    }
}
