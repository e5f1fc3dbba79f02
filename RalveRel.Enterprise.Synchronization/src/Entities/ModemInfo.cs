/*
 * Text snapshot of a modem's identity and versions, filled from the device by ExtractModemInfo;
 * prototypes start nodes with an empty instance whose values are all null.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    public sealed class ModemInfo : IModemInfo
    {
        public string Configuration { get; set; }
        public string DllVersion { get; set; }
        public string HardwareVersion { get; set; }
        public string ModemType { get; set; }
        public string PhyVersion { get; set; }
        public string SerialNumber { get; set; }
        public string SoftwareVersion { get; set; }
    }
}
