/*
 * Display record for an end device node: port settings as strings plus peer address and peer id,
 * with Name as its display text.
 */
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.UI.Core.Dto
{
    public sealed record EndDeviceInfo
    {
        public string Address { get; set; }
        public string BaudRate { get; set; }
        public string CheckTime { get; set; }
        public string DataBits { get; set; }
        public string FlowControl { get; set; }
        public string Name { get; init; }
        public string Parity { get; set; }
        public string PeerAddress { get; set; }
        public string PeerId { get; set; }
        public string PreSharedKey { get; set; }
        public string SerialNumber { get; set; }
        public string StopBits { get; set; }
        public NodeState State { get; set; }

        /// <summary>
        /// Shallow copy; every member is a string or an enum, so the copy shares no mutable state
        /// with the original.
        /// </summary>
        public EndDeviceInfo Copy() => (EndDeviceInfo)MemberwiseClone();
        public override string ToString() => Name;
    }
}
