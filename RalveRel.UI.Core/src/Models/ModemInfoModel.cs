/*
 * A mutable class that implements IModemInfo and holds descriptive modem details as strings. It is
 * a class, not a record, so two instances with equal text are still unequal. That in turn makes
 * node records that hold different instances compare unequal.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.UI.Core.Models
{
    public sealed class ModemInfoModel : IModemInfo
    {
        public string Configuration
        {
            get;
            set;
        }

        public string DllVersion
        {
            get;
            set;
        }

        public string HardwareVersion
        {
            get;
            set;
        }

        public string ModemType
        {
            get;
            set;
        }

        public string PhyVersion
        {
            get;
            set;
        }

        public string SerialNumber
        {
            get;
            set;
        }

        public string SoftwareVersion
        {
            get;
            set;
        }
    }
}
