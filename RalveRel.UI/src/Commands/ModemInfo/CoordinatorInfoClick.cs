/*
 * Opens the coordinator details page. The builder runs SetUpProps, AssignCommands and GetResult in
 * turn. The resulting view model is wrapped in a new CoordinatorUserControl and announced with its
 * page title through DynamicContentChangeEvents. The command is always enabled and ignores its
 * parameter.
 */
using System;
using RalveRel.UI.UserControls;
using RalveRel.UI.Core.Builders;
using System.Windows.Input;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Core.Events;

namespace RalveRel.UI.Commands.ModemInfo
{
    public sealed class CoordinatorInfoClick : ICommand
    {
        private readonly IViewModelBuilder<CoordinatorUserControlViewModel> _coordinatorVmBuilder;

        public CoordinatorInfoClick(IViewModelBuilder<CoordinatorUserControlViewModel> coordinatorVmBuilder)
        {
            _coordinatorVmBuilder = coordinatorVmBuilder;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _)
            => true;

        public void Execute(object _)
        {
            var resultVm = _coordinatorVmBuilder
                .SetUpProps()
                .AssignCommands()
                .GetResult();
            // Navigation goes through the static event rather than a window reference, so whatever
            // listens to DynamicContentChangeEvents swaps in the new control.
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new CoordinatorUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
