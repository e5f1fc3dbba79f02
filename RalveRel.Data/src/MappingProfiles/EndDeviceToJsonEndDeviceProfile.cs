/*
 * Two-way AutoMapper profile between the repository's EndDevice and JsonEndDevice, used when the
 * network is loaded from JSON or saved to it.
 */
using AutoMapper;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class EndDeviceToJsonEndDeviceProfile : Profile
    {
        public EndDeviceToJsonEndDeviceProfile()
        {
            CreateMap<EndDevice, JsonEndDevice>()
                .ReverseMap();
        }
    }
}
