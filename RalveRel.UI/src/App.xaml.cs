/*
 * Sets the translation culture, then builds the dependency injection container in the constructor,
 * so every later event can resolve services from it. At startup the container supplies the main
 * window, and the window's Closing event is hooked to a save prompt. That prompt appears only when
 * the network repository holds data. Answering Yes runs the JSON export command, and a failed save
 * keeps the window open.
 */
using System.ComponentModel;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using RalveRel.Data.Exceptions;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands.Navigation;
using RalveRel.UI.Constants;
using RalveRel.UI.Extensions;
using RalveRel.UI.Language;

namespace RalveRel.UI
{
    public partial class App
    {
        /// <summary>
        /// Built once in the constructor. OnStartup and OnMainWindowClosing both resolve from it,
        /// so it must exist before either event fires.
        /// </summary>
        private ServiceProvider _serviceProvider;

        public App()
        {
            // Runs before the container is built, so the culture is already cs-CZ when services
            // are registered and first resolved.
            SetDefaultCulture();
            DependencyInjectionSetup();
        }

        /// <summary>
        /// Asked while the main window closes, so Cancel or a failed save can keep it open.
        /// </summary>
        private void OnMainWindowClosing(object? sender, CancelEventArgs e)
        {
            var networkRepository = _serviceProvider.GetService<INetworkRepository>();
            
            if (networkRepository!.IsNetworkEmpty())
            {
                // Network is empty, nothing to save.
                return;
            }

            // The three buttons map onto the switch below: Yes exports, No closes without saving,
            // and any other answer cancels the close.
            var result = MessageBox.Show(TranslationSource.Instance["SavePromptText"],
                TranslationSource.Instance["SavePromptCaption"],
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Warning);

            // Cancel keeps the window open, and so does a save that failed, so it can be tried again.
            switch (result)
            {
                case MessageBoxResult.Yes:
                    try
                    {
                        var jsonExport = _serviceProvider.GetService<JsonExportCommand>()!;
                        jsonExport.Execute(null);
                        // The export command reports failure through SaveFailed rather than an
                        // exception. A successful save leaves Cancel false and lets the window
                        // close.
                        e.Cancel = jsonExport.SaveFailed;
                    }
                    catch (RepositoryException ex)
                    {
                        // A repository error during export is shown with a translated caption, and
                        // the close is cancelled as with any failed save.
                        MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException], MessageBoxButton.OK);
                        e.Cancel = true;
                    }

                    break;
                
                case MessageBoxResult.No:
                    break;

                default:
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Data, mapping and language services are registered first, then the UI layer, which
        /// includes the MainWindow type that OnStartup resolves.
        /// </summary>
        private static void ConfigureServices(ServiceCollection services)
        {
            services
                .AddBusinessServices()
                .AddAutoMapper()
                .AddLanguageSettings();

            services
                .AddCommands()
                .AddViewModelBuilders()
                .AddViewModels()
                .AddWindows();
        }

        private static void SetDefaultCulture()
        {
            TranslationSource.Instance.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
        }

        private void DependencyInjectionSetup()
        {
            var services = new ServiceCollection();
            ConfigureServices(services);
            _serviceProvider = services.BuildServiceProvider();
        }

        /// <summary>
        /// Resolving MainWindow through the container gets its view model builder injected. The
        /// save prompt is subscribed before the window is shown.
        /// </summary>
        private void OnStartup(object? sender, StartupEventArgs e)
        {
            var window = _serviceProvider.GetService<MainWindow>();
            window!.Closing += OnMainWindowClosing;
            window.Show();
        }
    }
}
