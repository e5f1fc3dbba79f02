/*
 * Builds the main window view model, which the builder creates itself, by attaching navigation and
 * export commands and opening on the start page. SetUpProps drives the injected start-page builder
 * through its whole chain and wraps the result in a StartPageUserControl as the current control.
 * It then sets the title, the language command and the flag. GetResult returns the same instance
 * on every call, so both setup steps should run before it.
 */
using System.Linq;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.Navigation;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.UserControls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    public class MainWindowViewModelBuilder : IViewModelBuilder<MainWindowViewModel>
    {
        private readonly SwitchToHomePageAndSaveDialog _homeCommand;
        private readonly JsonExportCommand _jsonExportCommand;
        private readonly LanguageSettings _languageSettings;
        private readonly LoadModemSummaryViewCommand _loadModemSummaryCommand;
        private readonly LoadNetworkViewCommand _loadNetworkCommand;
        private readonly SetLanguage _setLanguageCommand;
        private readonly IViewModelBuilder<StartPageUserControlViewModel> _startPageVmBuilder;
        private readonly ShowConnectionInterfaceCommand _showConnectInterfaceCommand;
        private readonly ShowInformationCommand _showInformationCommand;
        /// <summary>
        /// Created in the constructor, so each builder owns exactly one main window view model.
        /// </summary>
        private readonly MainWindowViewModel _viewModel;

        public MainWindowViewModelBuilder(SwitchToHomePageAndSaveDialog homeCommand,
            JsonExportCommand jsonExportCommand, LanguageSettings languageSettings,
            LoadModemSummaryViewCommand loadModemSummaryCommand, LoadNetworkViewCommand loadNetworkCommand,
            SetLanguage setLanguageCommand,
            ShowConnectionInterfaceCommand showConnectInterfaceCommand,
            ShowInformationCommand showInformationCommand,
            IViewModelBuilder<StartPageUserControlViewModel> startPageVmBuilder)
        {
            _homeCommand = homeCommand;
            _jsonExportCommand = jsonExportCommand;
            _languageSettings = languageSettings;
            _loadModemSummaryCommand = loadModemSummaryCommand;
            _loadNetworkCommand = loadNetworkCommand;
            _setLanguageCommand = setLanguageCommand;
            _showConnectInterfaceCommand = showConnectInterfaceCommand;
            _showInformationCommand = showInformationCommand;
            _startPageVmBuilder = startPageVmBuilder;
            _viewModel = new MainWindowViewModel();
        }

        public IViewModelBuilder<MainWindowViewModel> AssignCommands()
        {
            _viewModel.SwitchToHomePage = _homeCommand;
            _viewModel.JsonExport = _jsonExportCommand;
            _viewModel.LoadNetworkView = _loadNetworkCommand;
            _viewModel.LoadModemsFullSummaryView = _loadModemSummaryCommand;
            _viewModel.Connect = _showConnectInterfaceCommand;
            _viewModel.ShowInformation = _showInformationCommand;

            return this;
        }

        public MainWindowViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<MainWindowViewModel> SetUpProps()
        {
            // The nested builder runs its full chain here, so the start page view model is
            // complete before it is wrapped in its control.
            var startPageVm = _startPageVmBuilder.AssignCommands().SetUpProps().GetResult();

            _viewModel.CurrentUserControl = new StartPageUserControl(startPageVm);
            // Home is assigned as the title directly, without the TranslationSource lookup that
            // the other builders use for their titles.
            _viewModel.PageTitle = PageTitles.Home;
            // The language command is assigned here rather than in AssignCommands, so it stays
            // unset until SetUpProps has run.
            _viewModel.SetLanguage = _setLanguageCommand;
            // The first FlagPaths entry gives the initial flag, and First throws if FlagPaths is
            // empty.
            _viewModel.Flag = _languageSettings.FlagPaths.First().Value;

            return this;
        }
    }
}
