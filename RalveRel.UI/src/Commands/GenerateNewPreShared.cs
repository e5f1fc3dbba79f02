#region

using System;
using System.Windows.Input;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Core;

#endregion

namespace RalveRel.UI.Commands
{
    /// <summary>
    /// Command that generates new pre shared key
    /// </summary>
    public sealed class GenerateNewPreShared : ICommand
    {
        private readonly INodeAttributeService _nodeAttributeService;

        public GenerateNewPreShared(INodeAttributeService nodeAttributeService)
        {
            _nodeAttributeService = nodeAttributeService;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// CanExecute => returns true
        /// </summary>
        /// <param name="c">object</param>
        public bool CanExecute(object c)
        {
            return true;
        }

        /// <summary>
        /// Generates new pre shared key
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            // Anything that is not an IModemViewModel, including null, is ignored without an
            // error.
            if (!(parameter is IModemViewModel modemViewModel)) return;
            // The key from the shared node attribute service is written only to the view model;
            // how it reaches the network is left to other code.
            modemViewModel.PreSharedKey = _nodeAttributeService.NextPSK();
        }
    }
}
