/*
 * Produces the start page model, which carries a command to create a network and a command to load
 * one. The main window builder runs AssignCommands, then SetUpProps, then GetResult on this
 * builder, and wraps the result in the start page control.
 */
using RalveRel.UI.Commands.StartPage;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    /// <summary>
    /// Builds the start page that offers creating or loading a network.
    /// </summary>
    internal class StartPageViewModelBuilder : IViewModelBuilder<StartPageUserControlViewModel>
    {
        private readonly CreateNetwork _createNetworkCommand;
        private readonly LoadNetwork _loadNetworkCommand;
        private readonly StartPageUserControlViewModel _viewModel;

        public StartPageViewModelBuilder(CreateNetwork createNetworkCommand, LoadNetwork loadNetworkCommand)
        {
            _createNetworkCommand = createNetworkCommand;
            _loadNetworkCommand = loadNetworkCommand;
            // The model exists from construction, so GetResult never returns null, even before the
            // other steps run.
            _viewModel = new StartPageUserControlViewModel();
        }

        public IViewModelBuilder<StartPageUserControlViewModel> AssignCommands()
        {
            _viewModel.Create = _createNetworkCommand;
            _viewModel.Load = _loadNetworkCommand;
            return this;
        }

        public StartPageUserControlViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<StartPageUserControlViewModel> SetUpProps()
        {
            // Fixed program name, matching the home title, not a translation key.
            _viewModel.PageTitle = PageTitles.Home;
            return this;
        }
    }
}
