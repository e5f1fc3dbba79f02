using System;
using System.Windows.Input;

using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.Commands.Edit
{
    /// <summary> Defines a basic association between view-models and board mechanics. </summary>
    /// <remarks> Encapsulates the action of saving user edit on a <see cref="NetworkUserControlViewModel"/> instances. </remarks>    
    public sealed class NetworkEditSave : ICommand
    {
        /// <summary> An <see cref="INetworkRepository"/> dependency. </summary>
        private readonly INetworkRepository _networkRepository;
        /// <summary> See <see cref="NetworkEditSave.NetworkEditSave(INetworkRepository)"/> </summary>
        public NetworkEditSave(INetworkRepository networkRepository)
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
        public bool CanExecute(object? parameter)
        {
            if (parameter is not NetworkUserControlViewModel view)
            {
                return false;
            }
            // Save stays disabled while the view-model has errors, which keeps the parse in
            // Execute away from invalid text.
            return !view.HasErrors;
        }
        /// <summary> See: <see cref="ICommand.Execute(object?)"/> </summary>
        public void Execute(object? parameter)
        {
            if (parameter is not NetworkUserControlViewModel view)
            {
                return;
            }
            // ushort.Parse accepts only decimal 0 to 65535 and throws on anything else, so the
            // save relies on validation having caught bad input.
            _networkRepository.Network.PanId = ushort.Parse(view.PanId);
            _networkRepository.Network.Description = view.Description;
        }
    }
}
