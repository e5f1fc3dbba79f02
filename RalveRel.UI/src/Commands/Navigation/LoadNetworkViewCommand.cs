/*
 * Switches the main content to the network overview. Execute builds a NetworkUserControlViewModel
 * through the injected builder, wraps it in a NetworkViewUserControl, and publishes it with its
 * page title through DynamicContentChangeEvents.OnDynamicChange. The builder calls run in a fixed
 * order: SetUpProps, then AssignCommands, then GetResult. CanExecute depends only on the
 * repository not being empty, and WPF re-queries it through CommandManager.RequerySuggested.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;
using System.Windows.Input;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Events;
using RalveRel.UI.Language;
using RalveRel.UI.UserControls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Navigation
{
    /// <summary>
    /// Opens the network overview screen. It is enabled only when the network holds something.
    /// </summary>
    public sealed class LoadNetworkViewCommand : ICommand
    {
        private readonly INetworkRepository _networkRepository;
        private readonly IViewModelBuilder<NetworkUserControlViewModel> _networkVmBuilder;
        
        public LoadNetworkViewCommand(INetworkRepository networkRepository, IViewModelBuilder<NetworkUserControlViewModel> networkVmBuilder)
        {
            _networkRepository = networkRepository;
            _networkVmBuilder = networkVmBuilder;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// The repository is asked on every requery rather than the answer being cached, so
        /// enabling follows the network as it changes.
        /// </summary>
        public bool CanExecute(object _) => !_networkRepository.IsNetworkEmpty();

        public void Execute(object _)
        {
            // A RepositoryException thrown while the view model is built is shown to the user, and
            // no screen change takes place.
            try
            {
                var resultVm = _networkVmBuilder
                    .SetUpProps()
                    .AssignCommands()
                    .GetResult();
                // A new control is created on each run, so every opening shows a freshly built
                // view model rather than a reused screen.
                DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new NetworkViewUserControl(resultVm), resultVm.PageTitle));
            }
            catch (Data.Exceptions.RepositoryException ex)
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException], MessageBoxButton.OK);
            }
        }
    }
}
