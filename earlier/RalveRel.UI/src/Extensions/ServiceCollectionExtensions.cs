using Microsoft.Extensions.DependencyInjection;

using RalveRel.Enterprise.Common;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Abstractions;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.StartPage;
using RalveRel.UI.Commands.NetworkMaintenance;
using AutoMapper;

using System;
using System.Windows.Input;

namespace RalveRel.UI.Extensions
{
    /// <summary>
    /// Various extensions for IServiceCollection.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Adds AutoMapper to IServiceCollection.
        /// </summary>
        /// <param name="services"> IServiceCollection</param>
        /// <returns>IServiceCollection with AutoMapper.</returns>
        public static ServiceCollection AddAutoMapper(this ServiceCollection services)
        {
            // The configuration delegate registers no maps, so any IMapper.Map call fails until
            // profiles are added. The cast holds because AddAutoMapper returns the collection it
            // was given.
            return (ServiceCollection)services.AddAutoMapper((cfg) =>
            {

            });
        }

        /// <summary>
        /// Adds all business services to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all registered business services.</returns>
        public static ServiceCollection AddBusinessServices(this ServiceCollection services)
        {
            // Registers nothing yet and returns the same collection so the chain continues.
            return services;
        }

        /// <summary>
        /// Adds all commands to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all registered commands.</returns>
        public static ServiceCollection AddCommands(this ServiceCollection services)
        {
            // The factory is transient, but every call resolves commands from the provider it
            // captured.
            return (ServiceCollection)services
                .AddTransient<CommandFactoryMethodDelegate>(provider => (command, vm, conditions) =>
                {
                    // Start page commands are created fresh per call, while theme and language
                    // come from the container and are null if unregistered. Any other command
                    // value throws ArgumentException.
                    return command switch
                    {
                        Command.StartPageCreate => new CreateNetwork(provider),
                        Command.StartPageLoad => new LoadNetwork(provider),

                        // Theme
                        Command.ThemeClicked => provider.GetService(typeof(ThemeClicked)) as ICommand,

                        // Language
                        Command.LanguageClicked => provider.GetService(typeof(SetLanguage)) as ICommand,
                        _ => throw new ArgumentException($"Map for {command} not found!")
                    };
                });
        }

        /// <summary>
        /// Adds language settings and services to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all registered language sensitive services.</returns>
        public static ServiceCollection AddLanguageSettings(this ServiceCollection services)
        {
            // Returns the collection unchanged; no language services are registered here.
            return services;
        }

        /// <summary>
        /// Adds the whole MVVM structure to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all registered ViewModelBuilders.</returns>
        public static ServiceCollection AddViewModelBuilders(this ServiceCollection services)
        {
            // Returns the collection unchanged so it can sit in a registration chain.
            return services;
        }

        /// <summary>
        /// Adds the whole MVVM structure to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all registered ViewModels.</returns>
        public static ServiceCollection AddViewModels(this ServiceCollection services)
        {
            // No view models are registered here; the collection is passed through.
            return services;
        }

        /// <summary>
        /// Adds all windows to IServiceCollection.
        /// </summary>
        /// <param name="services">IServiceCollection.</param>
        /// <returns>IServiceCollection with all required windows.</returns>
        public static ServiceCollection AddWindows(this ServiceCollection services)
        {
            // Scoped, so one MainWindow per scope; resolving from the root provider shares a
            // single instance.
            return (ServiceCollection)services
                .AddScoped<MainWindow>()
                ;
        }
    }
}
