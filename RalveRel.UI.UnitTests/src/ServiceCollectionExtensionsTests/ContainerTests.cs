/*
 * Builds the program's container and checks that it resolves and maps. BuildProgramContainer is
 * also what PageJobsTests uses, so a registration missing there fails both classes.
 * ServiceShouldBeResolved resolves each listed type from its own container, and the mapping check
 * sends a coordinator into its view model and back through the container's IMapper.
 */
using System;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.Connection;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Commands.Edit;
using RalveRel.UI.Commands.ModemInfo;
using RalveRel.UI.Commands.ModemSummary;
using RalveRel.UI.Commands.Navigation;
using RalveRel.UI.Commands.NetworkMaintenance;
using RalveRel.UI.Builders;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Extensions;
using RalveRel.UI.ViewModels;
using RenteDor.CLR.SerialProtocol;
using Xunit;

namespace RalveRel.UI.UnitTests.ServiceCollectionExtensionsTests
{
    /// <summary>
    /// The program's container, registered as App registers it, less the window and the builders of
    /// the main window and network page: their types hold WPF types, which Linux lacks, so the other
    /// builders are registered here as AddViewModelBuilders registers them.
    /// </summary>
    public sealed class ContainerTests
    {
        /// <summary>
        /// Static and returns a new provider on every call; the caller owns it and must dispose it.
        /// </summary>
        public static ServiceProvider BuildProgramContainer()
        {
            var services = new ServiceCollection();
            // Services, AutoMapper profiles and language settings come from the program's own
            // registration extensions, so their lifetimes match the running program.
            services.AddBusinessServices().AddAutoMapper().AddLanguageSettings();
            // Each builder is registered transient, so every lookup makes a new builder and a new
            // view model.
            services.AddCommands().AddViewModels()
                .AddTransient<IViewModelBuilder<ProgramInformationUserControlViewModel>, ProgramInformationViewModelBuilder>()
                .AddTransient<IViewModelBuilder<ModemsSummaryUserControlViewModel>, ModemsSummaryViewModelBuilder>()
                .AddTransient<IEndDeviceModelBuilder<EndDeviceUserControlViewModel>, EndDeviceViewModelBuilder>()
                .AddTransient<IViewModelBuilder<CoordinatorUserControlViewModel>, CoordinatorViewModelBuilder>()
                .AddTransient<IViewModelBuilder<ConnectUserControlViewModel>, ConnectViewModelBuilder>();
            return services.BuildServiceProvider();
        }

        /// <summary>
        /// The services and commands that the pages use, but those of the main window and network page.
        /// </summary>
        [Theory]
        [InlineData(typeof(INetworkRepository))]
        [InlineData(typeof(INetworkSerializationService))]
        [InlineData(typeof(INodeAttributeService))]
        [InlineData(typeof(INodePrototypeService))]
        [InlineData(typeof(ISyncService))]
        [InlineData(typeof(IUserInterfacePopulatorService))]
        [InlineData(typeof(LanguageSettings))]
        [InlineData(typeof(CreateAndMapNewNode))]
        [InlineData(typeof(MapConnectModem))]
        [InlineData(typeof(PortConnectModem))]
        [InlineData(typeof(PortDisconnectModem))]
        [InlineData(typeof(SyncNodeWithDevice))]
        [InlineData(typeof(CoordinatorDragDrop))]
        [InlineData(typeof(EndDeviceDragDrop))]
        [InlineData(typeof(CoordinatorEditCancel))]
        [InlineData(typeof(CoordinatorInfoClick))]
        [InlineData(typeof(CoordinatorInfoOnDoubleClick))]
        [InlineData(typeof(EndDeviceInfoClick))]
        [InlineData(typeof(EndDeviceInfoOnDoubleClick))]
        [InlineData(typeof(LoadModemSummaryViewCommand))]
        [InlineData(typeof(ShowConnectionInterfaceCommand))]
        [InlineData(typeof(ShowInformationCommand))]
        [InlineData(typeof(CoordinatorEditSave))]
        [InlineData(typeof(EndDeviceEditCancel))]
        [InlineData(typeof(EndDeviceEditSave))]
        [InlineData(typeof(NetworkEditCancel))]
        [InlineData(typeof(NetworkEditSave))]
        [InlineData(typeof(NetworkViewCoordinatorAdd))]
        [InlineData(typeof(NetworkViewCoordinatorSave))]
        [InlineData(typeof(NetworkViewEndDeviceAdd))]
        [InlineData(typeof(NetworkViewEndDeviceSave))]
        [InlineData(typeof(GenerateNewPreShared))]
        [InlineData(typeof(JsonExportCommand))]
        [InlineData(typeof(SetLanguage))]
        public void ServiceShouldBeResolved(Type service)
        {
            // A container per case, disposed by using, so singletons created in one case are never
            // reused in the next.
            using var provider = BuildProgramContainer();

            // GetRequiredService throws when the type or anything it depends on cannot be built,
            // so each case checks the type's whole dependency chain, not only its own
            // registration.
            Assert.NotNull(provider.GetRequiredService(service));
        }

        [Fact]
        public void CoordinatorShouldBeMappedToItsViewModelAndBack()
        {
            using var provider = BuildProgramContainer();
            var mapper = provider.GetRequiredService<IMapper>();
            var coordinator = new Coordinator
            {
                Id = 1, Address = 0, CheckTime = 30, Name = "Coordinator", IsBroadcasting = true, PreSharedKey = "0A0B", State = NodeState.Online,
                ModemInfo = new ModemInfo { SerialNumber = "1234" },
                PortSettings = new PortSettings { BaudRate = 19200, DataBits = 7, FlowControl = Handshake.XOnXOff, ParityBit = Parity.Even, StopBits = StopBits.Two }
            };
            // The view model comes from the container, so it carries the same dependencies as in
            // the program.
            var viewModel = provider.GetRequiredService<CoordinatorUserControlViewModel>();

            // Maps into the existing view model instead of creating one; numbers and enums arrive
            // as strings, e.g. BaudRate 19200 as "19200" and XOnXOff by name.
            mapper.Map(coordinator, viewModel);
            Assert.Equal(("1", "30", "Coordinator", "19200", "7", "XOnXOff", "Even", "Two", "1234", true),
                (viewModel.Id, viewModel.CheckTime, viewModel.Name, viewModel.BaudRate, viewModel.DataBits, viewModel.FlowControl,
                 viewModel.Parity, viewModel.StopBits, viewModel.SerialNumber, viewModel.IsBroadcasting));

            viewModel.Name = "Renamed";
            viewModel.BaudRate = "9600";
            viewModel.Parity = "Odd";
            // Mapping back parses the strings: "9600" becomes 9600 and "Odd" becomes Parity.Odd.
            mapper.Map(viewModel, coordinator);
            // Fields left unedited, StopBits.Two and CheckTime 30, must survive the round trip
            // unchanged.
            Assert.Equal(("Renamed", 9600, Parity.Odd, StopBits.Two, (ushort)30), (coordinator.Name, coordinator.PortSettings.BaudRate,
                coordinator.PortSettings.ParityBit, coordinator.PortSettings.StopBits, coordinator.CheckTime));
        }
    }
}
