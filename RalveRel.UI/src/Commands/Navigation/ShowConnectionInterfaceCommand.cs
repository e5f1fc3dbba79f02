/*
 * Switches the main content to the connection screen by building a ConnectUserControlViewModel,
 * wrapping it in a ConnectUserControl and raising DynamicContentChangeEvents.OnDynamicChange with
 * its page title. The builder steps run SetUpProps, then AssignCommands, then GetResult, and the
 * change event is raised only after all three succeed. The command is enabled while the repository
 * reports a non-empty network, re-checked through CommandManager.RequerySuggested.
 */
using System;
using System.Windows.Input;
using RalveRel.UI.Constants;
using RalveRel.UI.UserControls;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Core.Events;
using RalveRel.SharedKernel.Interfaces;
using System.Windows;
using RalveRel.Data.Exceptions;
using RalveRel.UI.Language;

namespace RalveRel.UI.Commands.Navigation
{
    /// <summary>
    /// Opens the connection screen. It needs a network that holds something.
    /// </summary>
    public sealed class ShowConnectionInterfaceCommand : ICommand
    {
        private readonly IViewModelBuilder<ConnectUserControlViewModel> _connectVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public ShowConnectionInterfaceCommand(IViewModelBuilder<ConnectUserControlViewModel> connectVmBuilder, INetworkRepository networkRepository)
        {
            _connectVmBuilder = connectVmBuilder;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// No other condition gates this screen, and the command parameter is ignored.
        /// </summary>
        public bool CanExecute(object _) => !_networkRepository.IsNetworkEmpty();

        public void Execute(object _)
        {
            // A repository failure during the build is reported, and the view is left unchanged.
            try
            {
                var resultVm = _connectVmBuilder
                    .SetUpProps()
                    .AssignCommands()
                    .GetResult();
                // PageTitle is read from the finished view model and passed with the control, so
                // the title shown comes from the same build as the screen.
                DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new ConnectUserControl(resultVm), resultVm.PageTitle));
            }
            catch (RepositoryException ex)
            {
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException], MessageBoxButton.OK);
            }
        }
    }
}
