/*
 * Shows the full modem summary page while the network is not empty. The summary builder runs
 * SetUpProps, AssignCommands and GetResult inside a try block. A RepositoryException thrown while
 * building is reported in a message box, and the current view stays as it was. Other exception
 * types are not caught here.
 */
using System;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using System.Windows;
using System.Windows.Input;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Core.Events;
using RalveRel.Data.Exceptions;
using RalveRel.UI.Language;

namespace RalveRel.UI.Commands.Navigation
{
    public sealed class LoadModemSummaryViewCommand : ICommand
    {
        private readonly IViewModelBuilder<ModemsSummaryUserControlViewModel> _modemsSummaryVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public LoadModemSummaryViewCommand(IViewModelBuilder<ModemsSummaryUserControlViewModel> modemsSummaryVmBuilder, INetworkRepository networkRepository)
        {
            _modemsSummaryVmBuilder = modemsSummaryVmBuilder;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// Re-read on every requery, so the command turns off as soon as the repository reports an
        /// empty network.
        /// </summary>
        public bool CanExecute(object _) => !_networkRepository.IsNetworkEmpty();

        public void Execute(object _)
        {
            try
            {
                var resultVm = _modemsSummaryVmBuilder
                    .SetUpProps()
                    .AssignCommands()
                    .GetResult();
                DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new UserControls.ModemsFullSummaryUserControl(resultVm), resultVm.PageTitle));
            }
            catch (RepositoryException ex)
            {
                // The exception's own message is the body. Only the caption is translated, using
                // the key held in MessageBoxConstants.
                MessageBox.Show(ex.Message, TranslationSource.Instance[MessageBoxConstants.RepositoryException], MessageBoxButton.OK);
            }
        }
    }
}
