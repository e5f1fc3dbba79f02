/*
 * Defines the AutoMapper map from ICoordinator to CoordinatorInfo, which flattens the nested
 * PortSettings and ModemInfo values into text fields.
 */
using System;
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;

#nullable enable

namespace RalveRel.UI.Core.MappingProfiles
{
    public sealed class CoordinatorEntityToCoordinatorInfoProfile : Profile
    {
        public CoordinatorEntityToCoordinatorInfoProfile()
        {
            // Members not listed here are left to AutoMapper's same-name matching. The listed ones
            // are turned into strings with ToString, and ParityBit fills Parity. FlowControl uses
            // Enum.GetName instead, giving the member's name or null for an undefined value.
            CreateMap<ICoordinator, CoordinatorInfo>()
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => s.CheckTime.ToString()))
                .ForMember(d => d.BaudRate, m => m.MapFrom(s => s.PortSettings.BaudRate.ToString()))
                .ForMember(d => d.DataBits, m => m.MapFrom(s => s.PortSettings.DataBits.ToString()))
                .ForMember(d => d.FlowControl, m => m.MapFrom(s => Enum.GetName(s.PortSettings.FlowControl)))
                .ForMember(d => d.Parity, m => m.MapFrom(s => s.PortSettings.ParityBit.ToString()))
                .ForMember(d => d.StopBits, m => m.MapFrom(s => s.PortSettings.StopBits.ToString()))
                .ForMember(d => d.SerialNumber, m => m.MapFrom(s => s.ModemInfo.SerialNumber));
        }
    }
}
