/*
 * Starts a fresh network and shows it. The shared repository is initialised first, then a builder
 * produces the network view model. A static change event then hands a new view wrapping that
 * model, with its title, to whatever displays dynamic content. The command parameter is not used.
 */
#region

using System;
using System.Windows.Controls;
using System.Windows.Input;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Events;
using RalveRel.UI.UserControls;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.StartPage
{
    /// <summary>
    /// Command responsible for creation of new Network System and its interface
    /// </summary>
    internal class CreateNetwork : ICommand
    {
        private readonly IViewModelBuilder<NetworkUserControlViewModel> _networkVmBuilder;
        private readonly INetworkRepository _networkRepository;

        public CreateNetwork(INetworkRepository networkRepository,
            IViewModelBuilder<NetworkUserControlViewModel> networkVmBuilder)
        {
            _networkRepository = networkRepository;
            _networkVmBuilder = networkVmBuilder;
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
        /// Executes ICommand
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            // Runs before the builder chain, so anything the builder reads from the singleton
            // repository sees the new network rather than the previous one.
            _networkRepository.InitializeNewNetwork();
            // The three builder calls are chained in this order, with GetResult last returning the
            // built view model.
            var viewModel = _networkVmBuilder.SetUpProps().AssignCommands().GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new NetworkViewUserControl(viewModel),
                viewModel.PageTitle));
        }
    }
}
