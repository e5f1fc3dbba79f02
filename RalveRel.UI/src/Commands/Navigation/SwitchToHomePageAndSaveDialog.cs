/*
 * Returns to the start page, first asking whether to save when the network holds data. Yes runs
 * the JSON export command with the same parameter, No deletes the network, and Cancel aborts the
 * whole navigation. Afterwards, or at once for an empty network, the start-page builder runs
 * AssignCommands, SetUpProps and GetResult, and a new StartPageUserControl is raised through
 * DynamicContentChangeEvents.
 */
using RalveRel.UI.Core.Builders;
using System;
using System.Windows;
using System.Windows.Input;
using RalveRel.UI.ViewModels;
using RalveRel.UI.Language;
using RalveRel.UI.Core.Events;
using RalveRel.UI.UserControls;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.UI.Commands.Navigation
{
    public class SwitchToHomePageAndSaveDialog : ICommand
    {
        private readonly JsonExportCommand _jsonExportCommand;
        private readonly INetworkRepository _networkRepository;
        private readonly IViewModelBuilder<StartPageUserControlViewModel> _startPageVmBuilder;

        public SwitchToHomePageAndSaveDialog(JsonExportCommand jsonExportCommand, INetworkRepository networkRepository, IViewModelBuilder<StartPageUserControlViewModel> startPageVmBuilder)
        {
            _jsonExportCommand = jsonExportCommand;
            _networkRepository = networkRepository;
            _startPageVmBuilder = startPageVmBuilder;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _) => true;

        public void Execute(object parameter)
        {
            // An empty network skips the prompt and goes straight to the start page.
            if (!_networkRepository.IsNetworkEmpty())
            {
                var result = 
                    MessageBox.Show(
                        TranslationSource.Instance["SavePromptText"],
                        TranslationSource.Instance["SavePromptCaption"],
                        MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Warning);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // The export command is invoked directly, without checking its CanExecute,
                        // and navigation continues afterwards.
                        _jsonExportCommand.Execute(parameter);
                        break;
                    case MessageBoxResult.No:
                        // Declining the save calls DeleteNetwork before the page switch.
                        _networkRepository.DeleteNetwork();
                        break;
                    // Cancel, or closing a YesNoCancel box, which also yields Cancel, returns
                    // before navigating and keeps the current page and data.
                    default:
                        return;
                }
            }

            var resultVm = _startPageVmBuilder
                .AssignCommands()
                .SetUpProps()
                .GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new StartPageUserControl(resultVm), resultVm.PageTitle));
        }
    }
}
