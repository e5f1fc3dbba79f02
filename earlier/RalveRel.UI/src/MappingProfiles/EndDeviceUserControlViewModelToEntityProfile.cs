/*
 * Defines a sealed AutoMapper Profile subclass whose body declares no members.
 */
using AutoMapper;
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.MappingProfiles
{
    public sealed class EndDeviceUserControlViewModelToEntityProfile : Profile
    {
    }
}
