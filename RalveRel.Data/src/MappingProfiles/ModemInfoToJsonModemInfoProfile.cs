/*
 * Two-way AutoMapper profile between ModemInfo and JsonModemInfo, applied to each node's modem
 * details when the network is loaded or saved.
 */
using AutoMapper;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Data.MappingProfiles
{
    public sealed class ModemInfoToJsonModemInfoProfile : Profile
    {
        public ModemInfoToJsonModemInfoProfile()
        {
            CreateMap<ModemInfo, JsonModemInfo>()
                .ReverseMap();
        }
    }
}
