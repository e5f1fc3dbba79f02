/*
 * Groups the application's dependency-injection registrations into extension methods on
 * ServiceCollection, each returning the same collection so the calls can be chained. Business
 * services, the mapper, the language settings and the main window are singletons, so every command
 * and builder resolved from the container shares one network repository and one configuration.
 * Commands, view model builders and view models are transient, so each resolution gets a fresh
 * instance that keeps no state of its own beyond references to those shared singletons.
 */
#region

using System.Collections.Generic;
using System.Globalization;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using RalveRel.Data;
using RalveRel.Data.MappingProfiles;
using RalveRel.Data.Services;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization;
using RalveRel.Enterprise.Synchronization.Services;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.MappingProfiles;
using RalveRel.UI.Core.Services;
using RalveRel.UI.Builders;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.Connection;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Commands.Edit;
using RalveRel.UI.Commands.ModemInfo;
using RalveRel.UI.Commands.ModemSummary;
using RalveRel.UI.Commands.Navigation;
using RalveRel.UI.Commands.NetworkMaintenance;
using RalveRel.UI.Commands.StartPage;
using RalveRel.UI.MappingProfiles;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Builds the mapper once, at registration time, rather than on each resolve.
        /// </summary>
        public static ServiceCollection AddAutoMapper(this ServiceCollection services)
        {
            // All profiles go into one MapperConfiguration, so the resulting mapper knows every
            // entity, DTO, view model and JSON mapping listed; mapping a type pair that none of
            // them covers throws.
            var mapperConfig = new MapperConfiguration(cfg => cfg.AddProfiles(new List<Profile>
            {
                new CoordinatorEntityToCoordinatorInfoProfile(), //Common.Entities -> UI.Dto
                new CoordinatorEntityToModemNameProfile(), //Common.Entities -> UI.Dto
                new CoordinatorEntityToUserControlViewModelProfile(), //Common.Entities -> UI.ViewModels
                new CoordinatorUserControlViewModelToEntityProfile(), //UI.ViewModels -> Common.Entities
                new EndDeviceEntityToModemNameProfile(), //Common.Entities -> UI.Dto
                new EndDeviceEntityToEndDeviceInfoProfile(), //Common.Entities -> UI.Dto
                new EndDeviceEntityToUserControlViewModelProfile(), //Common.Entities -> UI.ViewModels
                new EndDeviceUserControlViewModelToEntityProfile(), //UI.ViewModels -> Common.Entities
                new CoordinatorEntityToEndDeviceProfile(), // Common.Entities -> Common.Entities
                new EndDeviceEntityToCoordinatorProfile(), //Common.Entities -> Common.Entities
                new ModemInfoToJsonModemInfoProfile(), //Common.Entities -> Common.Entities
                new PortSettingsToJsonPortSettingsProfile(), //Common.Entities -> Common.Entities
                new CoordinatorToJsonCoordinatorProfile(), //Common.Entities -> Common.Entities
                new EndDeviceToJsonEndDeviceProfile() //Common.Entities -> Common.Entities
            }));

            // CreateMapper returns IMapper, so the generic AddSingleton call infers IMapper as the
            // service type and one mapper instance is shared.
            var mapper = mapperConfig.CreateMapper();
            services.AddSingleton(mapper);
            return services;
        }

        /// <summary>
        /// Adds business services => PLC, network repository, node attributes, JSON
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddBusinessServices(this ServiceCollection services)
        {
            // Every business service is a singleton. The repository in particular holds the
            // current network, so the commands that add, delete or initialise nodes all act on the
            // same object.
            services.AddSingleton<ICoordinatorConfigurationService, CoordinatorConfigurationService>();
            services.AddSingleton<IEndDeviceConfigurationService, EndDeviceConfigurationService>();
            services.AddSingleton<INodeConfigurationService, NodeConfigurationService>();
            // CreateNetwork, NetworkViewCoordinatorAdd, NetworkViewCoordinatorSave and
            // NetworkViewEndDeviceAdd all receive this one instance.
            services.AddSingleton<INetworkRepository, NetworkRepository>();
            services.AddSingleton<INodeAttributeService, NodeAttributeService>();
            services.AddSingleton<INetworkSerializationService, JsonSerializationService>();
            services.AddSingleton<INodePrototypeService, NodePrototypeService>();
            // The sync service is bound to a PLC implementation behind ISyncService.
            services.AddSingleton<ISyncService, PlcSyncService>();
            services.AddSingleton<IUserInterfacePopulatorService, UserInterfacePopulatorService>();
            return services;
        }

        /// <summary>
        /// Commands must be added as transient, old implementations caused command reference conflicts.
        /// Adds all commands binded from XAML views.
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddCommands(this ServiceCollection services)
        {
            // Concrete types are registered without an interface, so consumers resolve each
            // command by its class. The transient lifetime gives each consumer its own command
            // object, while the state those commands change lives in the singletons above.
            services.AddTransient<CreateAndMapNewNode>();
            services.AddTransient<MapConnectModem>();
            services.AddTransient<PortConnectModem>();
            services.AddTransient<PortDisconnectModem>();
            services.AddTransient<SyncNodeWithDevice>();

            services.AddTransient<CoordinatorDragDrop>();
            services.AddTransient<EndDeviceDragDrop>();

            services.AddTransient<CoordinatorEditCancel>();
            services.AddTransient<CoordinatorEditSave>();
            services.AddTransient<EndDeviceEditCancel>();
            services.AddTransient<EndDeviceEditSave>();
            services.AddTransient<NetworkEditCancel>();
            services.AddTransient<NetworkEditSave>();

            services.AddTransient<CoordinatorInfoClick>();
            services.AddTransient<CoordinatorInfoOnDoubleClick>();
            services.AddTransient<EndDeviceInfoClick>();
            services.AddTransient<EndDeviceInfoOnDoubleClick>();

            // Their constructor dependencies, the repository, the prototype service and the UI
            // populator, come from AddBusinessServices, which must also be called before these
            // commands can be resolved.
            services.AddTransient<NetworkViewCoordinatorAdd>();
            services.AddTransient<NetworkViewCoordinatorSave>();
            services.AddTransient<NetworkViewEndDeviceAdd>();
            services.AddTransient<NetworkViewEndDeviceSave>();

            services.AddTransient<GenerateNewPreShared>();
            services.AddTransient<JsonExportCommand>();
            services.AddTransient<LoadModemSummaryViewCommand>();
            services.AddTransient<LoadNetworkViewCommand>();
            services.AddTransient<ShowConnectionInterfaceCommand>();
            services.AddTransient<ShowInformationCommand>();
            services.AddTransient<SwitchToHomePageAndSaveDialog>();

            // SetLanguage needs the LanguageSettings instance registered by AddLanguageSettings.
            services.AddTransient<SetLanguage>();

            services.AddTransient<CreateNetwork>();
            services.AddTransient<LoadNetwork>();
            return services;
        }

        /// <summary>
        /// Adds the available languages in the system
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddLanguageSettings(this ServiceCollection services)
        {
            // The linked list keeps the cycle order, cs-CZ then en-GB; SetLanguage finds the
            // current culture's node and moves to the node after it.
            var languages = new LinkedList<CultureInfo>();
            languages.AddLast(new LinkedListNode<CultureInfo>(new CultureInfo("cs-CZ")));
            languages.AddLast(new LinkedListNode<CultureInfo>(new CultureInfo("en-GB")));
            // Each FlagPaths key must equal a listed culture's Name, because SetLanguage indexes
            // the dictionary with the new culture's name and a missing key throws
            // KeyNotFoundException.
            var languageSettings = new LanguageSettings
            {
                Languages = languages,
                FlagPaths = new Dictionary<string, string>
                {
                    {"cs-CZ", "../img/czech.png"},
                    {"en-GB", "../img/greatBritain.png"}
                }
            };
            // The one prepared instance is registered, so every consumer gets these same
            // collections.
            services.AddSingleton(languageSettings);
            return services;
        }

        /// <summary>
        /// Adds UI builders
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddViewModelBuilders(this ServiceCollection services)
        {
            // Builders are transient, so each command that takes a builder holds its own instance
            // and reuses it on every Execute, running the SetUpProps, AssignCommands, GetResult
            // chain again.
            services.AddTransient<IViewModelBuilder<MainWindowViewModel>, MainWindowViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<StartPageUserControlViewModel>, StartPageViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<ProgramInformationUserControlViewModel>,
                ProgramInformationViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<NetworkUserControlViewModel>, NetworkViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<ModemsSummaryUserControlViewModel>, ModemsSummaryViewModelBuilder>();
            // The end device builder is registered under its own builder interface rather than
            // IViewModelBuilder.
            services.AddTransient<IEndDeviceModelBuilder<EndDeviceUserControlViewModel>, EndDeviceViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<CoordinatorUserControlViewModel>, CoordinatorViewModelBuilder>();
            services.AddTransient<IViewModelBuilder<ConnectUserControlViewModel>, ConnectViewModelBuilder>();
            return services;
        }

        /// <summary>
        /// ViewModels must be transient
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddViewModels(this ServiceCollection services)
        {
            // Transient view models give each resolved coordinator or end device control its own
            // state instead of one shared instance.
            services.AddTransient<CoordinatorUserControlViewModel>();
            services.AddTransient<EndDeviceUserControlViewModel>();
            return services;
        }

        /// <summary>
        /// Configure dependency injection windows
        /// </summary>
        /// <param name="services">ServiceCollection</param>
        /// <returns>ServiceCollection</returns>
        public static ServiceCollection AddWindows(this ServiceCollection services)
        {
            // One MainWindow per service provider.
            services.AddSingleton<MainWindow>();
            return services;
        }
    }
}
