/*
 * Display record for a coordinator node, with its serial port settings held as strings; the
 * AutoMapper profile fills it from an ICoordinator.
 */
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.UI.Core.Dto
{
    public sealed record CoordinatorInfo
    {
        public string Address { get; set; }
        public string BaudRate { get; set; }
        public string CheckTime { get; set; }
        public string DataBits { get; set; }
        public string FlowControl { get; set; }
        public string Name { get; init; }
        public string Parity { get; set; }
        public string PreSharedKey { get; set; }
        public NodeState State { get; set; }
        public string SerialNumber { get; set; }
        public string StopBits { get; set; }

        /// <summary>
        /// Shallow copy, but every member is a string or an enum, so the copy shares nothing
        /// mutable with the original.
        /// </summary>
        public CoordinatorInfo Copy() => (CoordinatorInfo)MemberwiseClone();
        public override string ToString() => Name;
    };
}
