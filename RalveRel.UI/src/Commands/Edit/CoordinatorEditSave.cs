/*
 * Commits coordinator edits from the view model passed as the parameter. Its values are mapped
 * onto the repository's coordinator, and the coordinator and the view model are both marked Ready.
 * CanExecute returns false for any other parameter, so the command stays disabled until validation
 * clears HasErrors and a requery runs.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;
using System;
using System.Windows.Input;

namespace RalveRel.UI.Commands.Edit
{
    public sealed class CoordinatorEditSave : ICommand
    {
        private readonly IMapper _mapper;
        private readonly INetworkRepository _networkRepository;

        public CoordinatorEditSave(IMapper mapper, INetworkRepository networkRepository)
        {
            _mapper = mapper;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            if (parameter is not CoordinatorUserControlViewModel vm)
                return false;

            // Re-evaluated on each CommandManager requery, because CanExecuteChanged forwards to
            // RequerySuggested.
            return !vm.HasErrors;
        }

        public void Execute(object parameter)
        {
            if (parameter is not CoordinatorUserControlViewModel vm)
                return;

            _mapper
                .Map(
                    vm,
                    _networkRepository.Network.Coordinator);

            // The chained assignment sets the repository coordinator's state first and then copies
            // the same Ready value to the view model, which keeps the two in step.
            vm.State = _networkRepository.Network.Coordinator.State = NodeState.Ready;
        }
    }
}
