/*
 * Two-way AutoMapper profile between PortSettings and JsonPortSettings, applied to each node's
 * port settings when the network is loaded or saved.
 */
using AutoMapper;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class PortSettingsToJsonPortSettingsProfile : Profile
    {
        public PortSettingsToJsonPortSettingsProfile()
        {
            CreateMap<PortSettings, JsonPortSettings>()
                .ReverseMap();
        }
    }
}
