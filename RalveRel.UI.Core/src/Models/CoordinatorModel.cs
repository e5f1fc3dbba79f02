/*
 * A mutable record that implements ICoordinator and holds one coordinator node's settings. Because
 * it is a record, equality compares the property values. ModemInfo and PortSettings take part in
 * that comparison through their own Equals. The model classes behind them are plain classes, so
 * those two compare by reference.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.UI.Core.Models
{
    public sealed record CoordinatorModel : ICoordinator
    {
        /// <summary>
        /// May be null. NodeAttributeService.NextAddressInNetwork counts a null address as 0 when
        /// it looks for the highest address in use.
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
        public int Id
        {
            get;
            set;
        }

        public bool IsBroadcasting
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

        public IPortSettings PortSettings
        {
            get;
            set;
        }

        /// <summary>
        /// NodeAttributeService.NextPSK proposes values of 32 uppercase hex characters that differ
        /// from every key in the repository.
        /// </summary>
        public string PreSharedKey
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
