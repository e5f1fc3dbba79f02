/*
 * AutoMapper rule for turning an EndDevice into a Coordinator, copying same-named members and
 * always setting IsBroadcasting to false.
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
                .ForMember(c => c.IsBroadcasting, m => m.MapFrom(e => false));
        }
    }
}
