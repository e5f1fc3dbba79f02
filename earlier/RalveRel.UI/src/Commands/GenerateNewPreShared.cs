/*
 * Command that reports itself executable for any parameter; its Execute takes no action, and this
 * class never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace RalveRel.UI.Commands
{
    public sealed class GenerateNewPreShared : ICommand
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
