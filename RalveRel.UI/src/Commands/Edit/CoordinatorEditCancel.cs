/*
 * Discards unsaved coordinator edits. It maps the coordinator stored in the network repository
 * back onto the view model passed as the parameter, which overwrites whatever the user changed.
 * Baud rate and data bits that come back as "0" are then replaced by the first entry of their
 * value lists.
 */
using AutoMapper;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;
using System;
using System.Linq;
using System.Windows.Input;

namespace RalveRel.UI.Commands.Edit
{
    public sealed class CoordinatorEditCancel : ICommand
    {
        private readonly IMapper _mapper;
        private readonly INetworkRepository _networkRepository;

        public CoordinatorEditCancel(IMapper mapper, INetworkRepository networkRepository)
        {
            _mapper = mapper;
            _networkRepository = networkRepository;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object _) => true;

        public void Execute(object parameter)
        {
            if (parameter is not CoordinatorUserControlViewModel vm)
                return;

            _mapper
                .Map(
                    _networkRepository.Network.Coordinator,
                    vm);
            // Example: a stored baud rate mapped as "0" becomes the first item of BaudRateValues.
            // An empty list gives the list's default value instead.
            vm.BaudRate = vm.BaudRate == "0" ? vm.BaudRateValues.FirstOrDefault() : vm.BaudRate;
            vm.DataBits = vm.DataBits == "0" ? vm.DataBitsValues.FirstOrDefault() : vm.DataBits;
        }
    }
}
