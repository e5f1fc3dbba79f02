/*
 * Builds the program-information view model, whose only setup is a translated page title.
 */
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    internal class ProgramInformationViewModelBuilder : IViewModelBuilder<ProgramInformationUserControlViewModel>
    {
        private readonly ProgramInformationUserControlViewModel _viewModel;

        public ProgramInformationViewModelBuilder()
        {
            _viewModel = new ProgramInformationUserControlViewModel();
        }

        public IViewModelBuilder<ProgramInformationUserControlViewModel> AssignCommands()
        {
            // This view model takes no commands, so calling this throws. Callers go straight to
            // SetUpProps and then GetResult.
            throw new System.NotSupportedException();
        }

        public ProgramInformationUserControlViewModel GetResult()
        {
            return _viewModel;
        }

        public IViewModelBuilder<ProgramInformationUserControlViewModel> SetUpProps()
        {
            // The title text is looked up once, when SetUpProps runs.
            _viewModel.PageTitle = TranslationSource.Instance[PageTitles.ProgramInformation];
            return this;
        }
    }
}
