/*
 * Internal start-page command that is always executable; its Execute ignores its parameter and
 * does nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace RalveRel.UI.Commands.StartPage
{
    class LoadNetwork : ICommand
    {
        #region INTERFACE ICommand IMPLEMENTATION
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? c) => true;

        public void Execute(object? c)
        {

        }
        #endregion
    }
}
