/*
 * AutoMapper profile that builds an IEndDevice entity from an end-device view model. It parses
 * numeric text and serial-port enum names into the nested PortSettings, and copies the serial
 * number into ModemInfo.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.ViewModels;
using System;
namespace RalveRel.UI.MappingProfiles
{
    public sealed class EndDeviceUserControlViewModelToEntityProfile: Profile
    {
        public EndDeviceUserControlViewModelToEntityProfile()
        {
            // PeerId is excluded, so this map never sets it. Id and Address have no explicit rule
            // and are left to AutoMapper's name matching. CheckTime is parsed as Int32, so "70000"
            // succeeds here, whereas the coordinator profile rejects it.
            CreateMap<EndDeviceUserControlViewModel, IEndDevice>()
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => Int32.Parse(s.CheckTime)))
                .ForMember(d=>d.PeerId,m=>m.Ignore())
                .ForPath(d => d.PortSettings.BaudRate, m => m.MapFrom(s => Int32.Parse(s.BaudRate)))
                .ForPath(d => d.PortSettings.DataBits, m => m.MapFrom(s => Int32.Parse(s.DataBits)))
                .ForPath(d => d.PortSettings.FlowControl, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.Handshake>(s.FlowControl)))
                .ForPath(d => d.PortSettings.ParityBit, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.Parity>(s.Parity)))
                .ForPath(d => d.PortSettings.StopBits, m => m.MapFrom(s => Enum.Parse<RenteDor.CLR.SerialProtocol.StopBits>(s.StopBits)))
                .ForPath(d => d.ModemInfo.SerialNumber, m => m.MapFrom(s => s.SerialNumber));
        }
    }
}
