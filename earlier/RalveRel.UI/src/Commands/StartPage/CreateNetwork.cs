/*
 * Start-page command with no access modifier, so it is internal to this assembly. It is always
 * executable, its Execute performs no action, and it raises no CanExecuteChanged notification.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Enums;
using RalveRel.UI.Core.Events;
using RalveRel.UI.ViewModels;
using RalveRel.SharedKernel.Dto;
using RalveRel.SharedKernel.Extensions;


using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.Commands.StartPage
{
    class CreateNetwork : ICommand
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
