/*
 * Shows the program information page. The builder runs only SetUpProps before GetResult, with no
 * AssignCommands step, and the view model is displayed in a new ProgramInformationUserControl
 * through DynamicContentChangeEvents. It is always enabled and ignores its parameter.
 */
using System;
using System.Windows.Input;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.UserControls;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Core.Events;

namespace RalveRel.UI.Commands.Navigation
{
    public class ShowInformationCommand : ICommand
    {
        private readonly IViewModelBuilder<ProgramInformationUserControlViewModel> _programInfoVmBuilder;

        public ShowInformationCommand(IViewModelBuilder<ProgramInformationUserControlViewModel> programInfoVmBuilder)
        {
            _programInfoVmBuilder = programInfoVmBuilder;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _) => true;

        public void Execute(object _)
        {
            var resultVm = _programInfoVmBuilder
                   .SetUpProps()
                   .GetResult();

            // Each execution builds a fresh control around the view model returned by GetResult.
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new ProgramInformationUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
