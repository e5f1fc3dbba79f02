/*
 * Groups the configuration, modem information and port settings that Load receives as a single
 * value.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Dto;

public record NodeLoadPayload
(
    AutoConfig Configuration,
    IModemInfo ModemInformation,
    IPortSettings Settings
);
