using System;
using System.Windows;
using System.Windows.Input;

using AutoMapper;

using RalveRel.Data.Exceptions;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Language;

namespace RalveRel.UI.Commands.DragDrop
{
    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the drag and drop functionality for a modem data objects used with <see cref="ModemButton"/>. </remarks>
    public sealed class EndDeviceDragDrop : ICommand
    {
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> See <see cref="EndDeviceDragDrop.EndDeviceDragDrop(INetworkRepository)"/> </summary>
        public EndDeviceDragDrop(INetworkRepository networkRepository)
        {
            _networkRepository = networkRepository;
        }
        /// <summary> See: <see cref="ICommand.CanExecuteChanged"/> </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        /// <summary> See: <see cref="ICommand.CanExecute(object?)"/> </summary>
        public bool CanExecute(object? parameter) => true;
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            // A wrong parameter type throws instead of being ignored.
            if (parameter is not ModemName modem)
            {
                throw new ArgumentException(nameof(modem));
            }
            try
            {
                // Only mapping failures are caught here and shown in a message box; any other
                // exception reaches the caller.
                _networkRepository.ChangeEndDeviceToCoordinator(modem.Id); // changes endDevice to coordinator
            }
            catch (AutoMapperMappingException mappingException)
            {
                MessageBox.Show(mappingException.ToString(), mappingException.GetType().ToString(),
                    MessageBoxButton.OK);
            }
        }
    }
}
