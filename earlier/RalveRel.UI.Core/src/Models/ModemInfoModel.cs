/*
 * Plain IModemInfo holder for a modem's version strings, type, configuration and serial number;
 * the mapping profile copies the serial number into CoordinatorInfo.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.UI.Core.Models
{
    public sealed class ModemInfoModel : IModemInfo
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
