/*
 * AutoMapper rule for turning a Coordinator into an EndDevice: members with matching names are
 * copied, IsUnicasting is set to true and State to Well.
 */
using AutoMapper;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class CoordinatorEntityToEndDeviceProfile : Profile
    {
        public CoordinatorEntityToEndDeviceProfile()
        {
            CreateMap<Coordinator, EndDevice>()
                .ForMember(ed => ed.IsUnicasting, m => m.MapFrom(c => true))
                .ForMember(ed => ed.State, m => m.MapFrom(c => NodeState.Well));
        }
    }
}
