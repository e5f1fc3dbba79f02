/*
 * A mutable record that implements IEndDevice and holds one end device's settings. It has the same
 * shape as CoordinatorModel, with a unicast flag and an optional PeerId in place of the broadcast
 * flag. Equality is by value for its own fields and by reference for ModemInfoModel and
 * PortSettingsModel instances.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.UI.Core.Models
{
    public sealed record EndDeviceModel : IEndDevice
    {
        /// <summary>
        /// May be null. Null counts as 0 when NextAddressInNetwork finds the highest address in
        /// use.
        /// </summary>
        public ushort? Address
        {
            get;
            set;
        }

        public ushort CheckTime
        {
            get;
            set;
        }

        /// <summary>
        /// NextIdInNetwork proposes one more than the highest Id among all nodes.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        public bool IsUnicasting
        {
            get;
            set;
        }

        public IModemInfo ModemInfo
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public int? PeerId
        {
            get;
            set;
        }

        public string PreSharedKey
        {
            get;
            set;
        }

        public IPortSettings PortSettings
        {
            get;
            set;
        }

        public NodeState State
        {
            get;
            set;
        }
    }
}
