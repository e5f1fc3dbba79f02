/*
 * Network-maintenance command that is always executable. Its Execute ignores its parameter and
 * changes no state, and CanExecuteChanged is never raised here.
 */
using RalveRel.SharedKernel.Dto;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;

using System;
using System.Windows.Input;

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public class NetworkViewCoordinatorCancel : ICommand
    {
        #region INTERFACE ICommand IMPLEMENTATION
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? c) => true;

        public void Execute(object? parameter)
        {

        }
        #endregion
    }
}
