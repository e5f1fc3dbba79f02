/*
 * A node's serial port settings, typed with the modem library's Handshake, Parity and StopBits
 * enums.
 */
using RenteDor.CLR.SerialProtocol;
using System;

namespace RalveRel.Enterprise.Common.Entities;

public interface IPortSettings
{
    Int32 BaudRate { get; set; }
    Int32 DataBits { get; set; }
    Handshake FlowControl { get; set; }
    Parity ParityBit { get; set; }
    StopBits StopBits { get; set; }
}
