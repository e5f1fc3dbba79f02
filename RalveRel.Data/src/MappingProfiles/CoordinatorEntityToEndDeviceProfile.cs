/*
 * AutoMapper profile that turns a coordinator into an end device. IsUnicasting is the inverse of
 * IsBroadcasting, and State is left for NetworkRepository to set.
 */
using AutoMapper;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class CoordinatorEntityToEndDeviceProfile : Profile
    {
        public CoordinatorEntityToEndDeviceProfile()
        {
            CreateMap<Coordinator, EndDevice>()
                .ForMember(d => d.IsUnicasting, m => m.MapFrom(s => !s.IsBroadcasting))
                .ForMember(d => d.State, m => m.Ignore());
        }
    }
}
