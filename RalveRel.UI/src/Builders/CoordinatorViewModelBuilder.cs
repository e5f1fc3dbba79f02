using System.Linq;

using AutoMapper;

using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Commands;
using RalveRel.UI.Commands.Edit;
using RalveRel.UI.Constants;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Builders
{
    /// <summary> Defines a basic association between view-models and board mechanics. </summary>
    /// <remarks> Defines a builder abstraction responsible for <see cref="CoordinatorUserControlViewModel"/> as an 'alternative to logic' instance. </remarks>
    internal class CoordinatorViewModelBuilder : IViewModelBuilder<CoordinatorUserControlViewModel>
    {
        /// <summary> A <see cref="CoordinatorEditCancel"/> instance. </summary>
        private readonly CoordinatorEditCancel _cancelCommand;
        /// <summary> A <see cref="GenerateNewPreShared"/> instance. </summary>
        private readonly GenerateNewPreShared _generateNewPreSharedKeyCommand;
        /// <summary> A <see cref="IMapper"/> dependency. </summary>
        private readonly IMapper _mapper;
        /// <summary> A <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> A <see cref="CoordinatorEditSave"/> instance. </summary>
        private readonly CoordinatorEditSave _saveCommand;
        /// <summary> A <see cref="IUserInterfacePopulatorService"/> dependency. </summary>
        private readonly IUserInterfacePopulatorService _uiPopulator;
        /// <summary> A built <see cref="CoordinatorUserControlViewModel"/> instance. </summary>
        private readonly CoordinatorUserControlViewModel _viewModel;
        /// <summary> See <see cref="CoordinatorViewModelBuilder.CoordinatorViewModelBuilder(CoordinatorEditCancel, GenerateNewPreShared, IMapper, INetworkRepository, CoordinatorEditSave, IUserInterfacePopulatorService, CoordinatorUserControlViewModel)"/> </summary>
        public CoordinatorViewModelBuilder(CoordinatorEditCancel cancelCommand, GenerateNewPreShared generateNewPreSharedKeyCommand, IMapper mapper,
            INetworkRepository networkRepository, CoordinatorEditSave saveCommand, IUserInterfacePopulatorService uiPopulator,
            CoordinatorUserControlViewModel viewModel)
        {
            _cancelCommand = cancelCommand;
            _generateNewPreSharedKeyCommand = generateNewPreSharedKeyCommand;
            _mapper = mapper;
            _networkRepository = networkRepository;
            _saveCommand = saveCommand;
            _uiPopulator = uiPopulator;
            // Unlike the connect builder, the view-model is injected, so its lifetime follows the
            // container registration.
            _viewModel = viewModel;
        }
        public IViewModelBuilder<CoordinatorUserControlViewModel> AssignCommands()
        {
            _viewModel.SaveEdit = _saveCommand;
            _viewModel.CancelEdit = _cancelCommand;
            _viewModel.GeneratePreShared = _generateNewPreSharedKeyCommand;
            return this;
        }
        public CoordinatorUserControlViewModel GetResult() => _viewModel;
        public IViewModelBuilder<CoordinatorUserControlViewModel> SetUpProps()
        {
            // Mapping runs first; the stored BaudRate and DataBits are kept, and only a node never
            // set up, whose value is "0", starts at the first offered value.
            _mapper.Map(_networkRepository.Network.Coordinator, _viewModel);
            _viewModel.BaudRateValues = _uiPopulator.GetBaudRateValues();
            // An empty list makes FirstOrDefault return null for the selection.
            _viewModel.BaudRate = _viewModel.BaudRate == "0" ? _viewModel.BaudRateValues.FirstOrDefault() : _viewModel.BaudRate;
            _viewModel.DataBitsValues = _uiPopulator.GetDataBitsValues();
            _viewModel.DataBits = _viewModel.DataBits == "0" ? _viewModel.DataBitsValues.FirstOrDefault() : _viewModel.DataBits;
            // ModemInfo comes from the mapping above; if it were null, this line would throw.
            _viewModel.SerialNumber = _viewModel.ModemInfo.SerialNumber;
            // The translated title text takes the coordinator name as its {0} argument.
            _viewModel.PageTitle = string.Format(TranslationSource.Instance[PageTitles.CoordinatorTitle],
                                                _networkRepository.Network.Coordinator.Name);
            return this;
        }
    }
}
