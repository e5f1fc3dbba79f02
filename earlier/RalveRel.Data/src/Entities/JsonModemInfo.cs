/*
 * Plain string record of a modem's identity and version details, used as the concrete type when a
 * node's ModemInfo is read from JSON.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonModemInfo : IModemInfo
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
