/*
 * Opens the coordinator details page from the modem summary. The builder chain SetUpProps,
 * AssignCommands, GetResult produces the view model, which is wrapped in a new
 * CoordinatorUserControl and raised through DynamicContentChangeEvents. The parameter is ignored.
 */
using System;
using System.Windows.Input;
using RalveRel.UI.UserControls;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Core.Events;
using RalveRel.SharedKernel.Interfaces;
using System.Windows;

namespace RalveRel.UI.Commands.ModemSummary
{
    public sealed class CoordinatorInfoOnDoubleClick : ICommand
    {
        private readonly IViewModelBuilder<CoordinatorUserControlViewModel> _coordinatorVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public CoordinatorInfoOnDoubleClick(IViewModelBuilder<CoordinatorUserControlViewModel> coordinatorVmBuilder, INetworkRepository networkRepository)
        {
            _coordinatorVmBuilder = coordinatorVmBuilder;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// Enabled only while the repository does not report the coordinator as empty. The check is
        /// re-run whenever WPF's CommandManager raises RequerySuggested, so the double-click action
        /// turns on or off as the coordinator appears or disappears.
        /// </summary>
        public bool CanExecute(object _) => !_networkRepository.IsCoordinatorEmpty();

        public void Execute(object _)
        {
            var resultVm = _coordinatorVmBuilder
                .SetUpProps()
                .AssignCommands()
                .GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new CoordinatorUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
