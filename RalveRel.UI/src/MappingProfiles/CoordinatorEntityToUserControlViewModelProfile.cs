/*
 * Configures AutoMapper to build a CoordinatorUserControlViewModel from an ICoordinator, turning
 * each configured member into a string for display. The id, check time, baud rate and data bits go
 * through ToString, the three enum port settings through Enum.GetName, and the serial number is
 * read from the modem info.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.ViewModels;
using System;

namespace RalveRel.UI.MappingProfiles
{
    /// <summary>
    /// Maps Coordinator entity to CoordinatorUserControlViewModel
    /// </summary>
    public sealed class CoordinatorEntityToUserControlViewModelProfile : Profile
    {
        public CoordinatorEntityToUserControlViewModelProfile()
        {
            CreateMap<ICoordinator, CoordinatorUserControlViewModel>()
                .ForMember(d => d.Id, m => m.MapFrom(s => s.Id.ToString()))
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => s.CheckTime.ToString()))
                .ForMember(d => d.BaudRate, m => m.MapFrom(s => s.PortSettings.BaudRate.ToString()))
                .ForMember(d => d.DataBits, m => m.MapFrom(s => s.PortSettings.DataBits.ToString()))
                .ForMember(d => d.FlowControl, m => m.MapFrom(s => Enum.GetName(s.PortSettings.FlowControl)))
                .ForMember(d => d.Parity, m => m.MapFrom(s => Enum.GetName(s.PortSettings.ParityBit)))
                .ForMember(d => d.StopBits, m => m.MapFrom(s => Enum.GetName(s.PortSettings.StopBits)))
                .ForMember(d => d.SerialNumber, m => m.MapFrom(s => s.ModemInfo.SerialNumber));
        }
    }
}
