using System;
using System.Windows.Input;

using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Edit
{
    /// <summary> Defines a basic association between view-model and board mechanics. </summary>
    /// <remarks> Encapsulates the action of cancellation of user edit on <see cref="NetworkUserControlViewModel"/>. </remarks>    
    public sealed class NetworkEditCancel : ICommand
    {
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> See <see cref="NetworkEditCancel.NetworkEditCancel(INetworkRepository)"/> </summary>
        public NetworkEditCancel(INetworkRepository networkRepository)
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
        public bool CanExecute(object? c) => true;
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            // Any other parameter type is ignored, so the button does nothing instead of throwing.
            if (parameter is not NetworkUserControlViewModel view)
            {
                return;
            }
            // Map back to initial NetworkRepository / Network data
            view.PanId = _networkRepository.Network.PanId.ToString();
            // Both fields are overwritten from the repository, dropping unsaved text; PanId is
            // shown as decimal text, e.g. 4660 appears as "4660".
            view.Description = _networkRepository.Network.Description;
        }
    }
}
