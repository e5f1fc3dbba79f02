/*
 * Network-maintenance command that reports itself executable for any parameter, including null.
 * Its Execute leaves all state unchanged, and it never raises CanExecuteChanged.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;
using RalveRel.SharedKernel.Extensions;

using System;
using System.Windows.Input;

namespace RalveRel.UI.Commands.NetworkMaintenance
{
    public class NetworkViewCoordinatorDelete : ICommand
    {
        #region INTERFACE ICommand IMPLEMENTATION
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter)
        {
        }
        #endregion
    }
}
