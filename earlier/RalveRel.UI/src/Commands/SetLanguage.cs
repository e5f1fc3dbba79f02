/*
 * Always-executable command whose Execute resolves a culture from its parameter.
 */
using Microsoft.Extensions.DependencyInjection;

using System;
using System.Globalization;
using System.Windows.Input;

namespace RalveRel.UI.Commands
{
    public sealed class SetLanguage : ICommand
    {
        #region INTERFACE ICommand IMPLEMENTATION
        public event EventHandler? CanExecuteChanged;

        public bool CanExecute(object? c) => true;

        public void Execute(object? parameter)
        {
            // A CultureInfo parameter is used as it is; anything else, including null or a culture
            // name passed as a string, falls back to en-GB.
            var culture = parameter is CultureInfo ci ? ci : new CultureInfo("en-GB");
        }
        #endregion
    }
}
