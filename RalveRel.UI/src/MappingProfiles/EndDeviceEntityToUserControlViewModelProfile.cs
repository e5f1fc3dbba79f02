/*
 * AutoMapper profile that fills an end-device view model from an IEndDevice entity. It turns each
 * number into text with ToString and each serial-port enum into its name, and flattens the nested
 * PortSettings and ModemInfo values onto flat string properties that the reverse profile parses
 * back.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.ViewModels;
using System;
namespace RalveRel.UI.MappingProfiles
{
    internal sealed class EndDeviceEntityToUserControlViewModelProfile: Profile
    {
        public EndDeviceEntityToUserControlViewModelProfile()
        {
            // Enum.GetName returns null for a value that has no named member, such as a combined
            // or out-of-range value, so that view-model field ends up null rather than holding the
            // number.
            CreateMap<IEndDevice, EndDeviceUserControlViewModel>()
                .ForMember(d => d.Address, m => m.MapFrom(s => s.Address.ToString()))
                .ForMember(d => d.CheckTime, m => m.MapFrom(s => s.CheckTime.ToString()))
                .ForMember(d => d.Id, m => m.MapFrom(s=>s.Id.ToString()))
                .ForMember(d => d.BaudRate, m => m.MapFrom(s => s.PortSettings.BaudRate.ToString()))
                .ForMember(d => d.DataBits, m => m.MapFrom(s => s.PortSettings.DataBits.ToString()))
                .ForMember(d => d.FlowControl, m => m.MapFrom(s => Enum.GetName(s.PortSettings.FlowControl)))
                .ForMember(d => d.Parity, m => m.MapFrom(s => Enum.GetName(s.PortSettings.ParityBit)))
                .ForMember(d => d.StopBits, m => m.MapFrom(s => Enum.GetName(s.PortSettings.StopBits)))
                .ForMember(d => d.SerialNumber, m => m.MapFrom(s => s.ModemInfo.SerialNumber));
        }
    }
}
