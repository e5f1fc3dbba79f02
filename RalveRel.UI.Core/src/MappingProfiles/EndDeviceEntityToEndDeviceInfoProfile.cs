/*
 * Defines the AutoMapper map from IEndDevice to EndDeviceInfo. It follows the coordinator map and
 * also converts PeerId to text.
 */
using System;
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;

#nullable enable

namespace RalveRel.UI.Core.MappingProfiles
{
    public sealed class EndDeviceEntityToEndDeviceInfoProfile : Profile
    {
        public EndDeviceEntityToEndDeviceInfoProfile()
        {
            // Port values come from the nested PortSettings and SerialNumber from ModemInfo, and
            // each number is turned into a string. ParityBit fills Parity, and FlowControl becomes
            // its enum member name through Enum.GetName, or null if the value is undefined.
            // Members not listed rely on same-name matching.
            CreateMap<IEndDevice, EndDeviceInfo>()
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => s.CheckTime.ToString()))
                .ForMember(d => d.PeerId, m => m.MapFrom(s => s.PeerId.ToString()))
                .ForMember(d => d.BaudRate, m => m.MapFrom(s => s.PortSettings.BaudRate.ToString()))
                .ForMember(d => d.DataBits, m => m.MapFrom(s => s.PortSettings.DataBits.ToString()))
                .ForMember(d => d.FlowControl, m => m.MapFrom(s => Enum.GetName(s.PortSettings.FlowControl)))
                .ForMember(d => d.Parity, m => m.MapFrom(s => s.PortSettings.ParityBit.ToString()))
                .ForMember(d => d.StopBits, m => m.MapFrom(s => s.PortSettings.StopBits.ToString()))
                .ForMember(d => d.SerialNumber, m => m.MapFrom(s => s.ModemInfo.SerialNumber));
        }
    }
}
