/*
 * Registers an AutoMapper map from IEndDevice to ModemName that uses only same-name member
 * matching.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;

#nullable enable

namespace RalveRel.UI.Core.MappingProfiles
{
    public sealed class EndDeviceEntityToModemNameProfile: Profile
    {
        public EndDeviceEntityToModemNameProfile()
        {
            CreateMap<IEndDevice, ModemName>();
        }
    }
}
