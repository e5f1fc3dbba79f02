/*
 * A modem's serial number and version details, all kept as strings; SerialNumber is filled when a
 * modem is read.
 */
using System;

namespace RalveRel.Enterprise.Common.Entities;

public interface IModemInfo
{
    String Configuration { get; set; }
    String DllVersion { get; set; }
    String HardwareVersion { get; set; }
    String ModemType { get; set; }
    String PhyVersion { get; set; }
    String SerialNumber { get; set; }
    String SoftwareVersion { get; set; }
}
