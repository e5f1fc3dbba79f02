/*
 * Groups an AutoConfig, modem information and port settings into one mutable record, the payload
 * that INodeConfigurator.Load takes.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Dto
{
    public record NodeLoadPayload
    {
        public AutoConfig Configuration { get; set; }
        public IModemInfo ModemInformation { get; set; }
        public IPortSettings Settings { get; set; }
    }
}
