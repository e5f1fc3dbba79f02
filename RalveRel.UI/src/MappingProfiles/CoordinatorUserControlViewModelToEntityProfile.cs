/*
 * AutoMapper profile that builds an ICoordinator entity from the string fields of a coordinator
 * view model. It parses numbers and serial-port enum names, and copies the modem serial number
 * into the nested PortSettings and ModemInfo objects.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.ViewModels;
using System;
namespace RalveRel.UI.MappingProfiles
{
    public sealed class CoordinatorUserControlViewModelToEntityProfile: Profile
    {
        public CoordinatorUserControlViewModelToEntityProfile()
        {
            // Int32.Parse, UInt16.Parse and Enum.Parse throw on text they cannot read, so the
            // whole map fails on input such as "abc" for BaudRate, or "70000" for CheckTime, which
            // is above the UInt16 limit of 65535. ForPath is used instead of ForMember because the
            // targets are members of nested objects.
            CreateMap<CoordinatorUserControlViewModel, ICoordinator>()
                .ForMember(d => d.Id, m => m.MapFrom(s => Int32.Parse(s.Id)))
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => UInt16.Parse(s.CheckTime)))
                .ForPath(d => d.PortSettings.BaudRate, m => m.MapFrom(s => Int32.Parse(s.BaudRate)))
                .ForPath(d => d.PortSettings.DataBits, m => m.MapFrom(s => Int32.Parse(s.DataBits)))
                .ForPath(d => d.PortSettings.FlowControl, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.Handshake>(s.FlowControl)))
                .ForPath(d => d.PortSettings.ParityBit, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.Parity>(s.Parity)))
                .ForPath(d => d.PortSettings.StopBits, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.StopBits>(s.StopBits)))
                .ForPath(d => d.ModemInfo.SerialNumber, m => m.MapFrom(s => s.SerialNumber));
        }
    }
}
