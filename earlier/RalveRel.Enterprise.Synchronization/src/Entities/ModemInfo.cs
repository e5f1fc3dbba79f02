/*
 * Plain copy of a modem's identity and version strings, filled from a Device by ExtractModemInfo.
 */
using IModemInfo = RalveRel.Enterprise.Common.Entities.IModemInfo;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    public sealed class ModemInfo : IModemInfo
    {
        public string SerialNumber { get; set; }

        public string ModemType { get; set; } 

        public string HardwareVersion { get; set; }

        public string PhyVersion { get; set; }

        public string SoftwareVersion { get; set; }

        public string DllVersion { get; set; }

        /// <summary>
        /// Both configuration services pass this string to the AutoConfig constructor.
        /// </summary>
        public string Configuration { get; set; }
    }
}
