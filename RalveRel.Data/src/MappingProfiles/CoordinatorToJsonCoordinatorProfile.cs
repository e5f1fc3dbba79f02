/*
 * Two-way AutoMapper profile between the repository's Coordinator and JsonCoordinator, used when
 * the network is loaded from JSON or saved to it.
 */
using AutoMapper;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class CoordinatorToJsonCoordinatorProfile : Profile
    {
        public CoordinatorToJsonCoordinatorProfile()
        {
            CreateMap<Coordinator, JsonCoordinator>()
                .ReverseMap();
        }
    }
}
