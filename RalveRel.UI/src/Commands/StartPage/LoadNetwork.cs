#region

using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using RalveRel.Enterprise.Interfaces;
using RalveRel.UI.Builders;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Events;
using RalveRel.UI.UserControls;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands.StartPage
{
    /// <summary>
    /// Imports network file
    /// </summary>
    internal class LoadNetwork : ICommand
    {
        private readonly IViewModelBuilder<NetworkUserControlViewModel> _networkVmBuilder;
        private readonly INetworkSerializationService _networkJsonService;

        public LoadNetwork(INetworkSerializationService networkJsonService,
            IViewModelBuilder<NetworkUserControlViewModel> networkVmBuilder)
        {
            _networkJsonService = networkJsonService;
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
        /// Shows Dialog for importing new Configuration, generates new user interface
        /// </summary>
        /// <param name="c">object</param>
        public void Execute(object c)
        {
            var fileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Title = "Import network configuration from some format you will probably never understand",
                Filter = "JSON Files (*.json)|*.json",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
            };
            // ShowDialog returns a nullable bool; only an explicit true means a file was chosen.
            // Cancel or closing the dialog leaves the current view unchanged.
            if (fileDialog.ShowDialog() == true)
            {
                try
                {
                    var json = File.ReadAllText(fileDialog.FileName);
                    // The service loads the network into shared state; the builder below reads
                    // that state.
                    _networkJsonService.LoadNetwork(json);
                }
                catch (Exception ex)
                {
                    // Read or parse errors are shown to the user, and the current view stays. The
                    // ex.ToString() text becomes the caption, so the box title holds the full stack
                    // trace.
                    MessageBox.Show(ex.Message, ex.ToString());
                    return;
                }
            }
            else
            {
                return;
            }

            var viewModel = _networkVmBuilder.SetUpProps().AssignCommands().GetResult();
            DynamicContentChangeEvents.OnDynamicChange(new ChangeViewEventArgs(new NetworkViewUserControl(viewModel),
                viewModel.PageTitle));
        }
    }
}
