/*
 * AutoMapper profile that turns an ICoordinator into a CoordinatorInfo. Port settings and the
 * serial number are pulled out of nested objects, and the other members with matching names map by
 * convention.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;

namespace RalveRel.UI.Core.MappingProfiles
{
    public sealed class CoordinatorEntityToCoordinatorInfoProfile : Profile
    {
        public CoordinatorEntityToCoordinatorInfoProfile()
        {

            // BaudRate is cast to int before it goes into the string property; ReverseMap also
            // registers the map from CoordinatorInfo back to ICoordinator.
            CreateMap<ICoordinator, CoordinatorInfo>()
            .ForMember(dto => dto.Address, m => m.MapFrom(e => e.Address))
            .ForMember(dto => dto.BaudRate, m => m.MapFrom(e => (int)e.PortSettings.BaudRate))
            .ForMember(dto => dto.DataBits, m => m.MapFrom(e => e.PortSettings.DataBits))
            .ForMember(dto => dto.FlowControl, m => m.MapFrom(e => e.PortSettings.FlowControl))
            .ForMember(dto => dto.Parity, m => m.MapFrom(e => e.PortSettings.ParityBit))
            .ForMember(dto => dto.StopBits, m => m.MapFrom(e => e.PortSettings.StopBits))
            .ForMember(dto => dto.SerialNumber, m => m.MapFrom(e => e.ModemInfo.SerialNumber)).ReverseMap();
        }
    }
}
