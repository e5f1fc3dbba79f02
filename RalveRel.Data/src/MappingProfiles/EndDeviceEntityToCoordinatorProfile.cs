/*
 * AutoMapper profile that turns an end device into a coordinator, with IsBroadcasting taken as the
 * inverse of IsUnicasting.
 */
using AutoMapper;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class EndDeviceEntityToCoordinatorProfile : Profile
    {
        public EndDeviceEntityToCoordinatorProfile()
        {
            CreateMap<EndDevice, Coordinator>()
                .ForMember(d => d.IsBroadcasting, m => m.MapFrom(s => !s.IsUnicasting));
        }
    }
}
