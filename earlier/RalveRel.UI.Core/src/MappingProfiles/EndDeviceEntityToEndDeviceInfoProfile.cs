/*
 * A sealed AutoMapper Profile subclass whose body adds no mapping configuration of its own.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;

namespace RalveRel.UI.Core.MappingProfiles
{
    public sealed class EndDeviceEntityToEndDeviceInfoProfile : Profile
    {
    }
}
