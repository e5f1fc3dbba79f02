/*
 * Network-maintenance command that can run only with a non-null parameter; its Execute does
 * nothing with that parameter.
 */
using RalveRel.Enterprise.Common;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Extensions.Crypto;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Events;
using RalveRel.UI.ViewModels;
using RalveRel.SharedKernel.Extensions;
using AutoMapper;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.Commands.NetworkMaintenance;

public sealed class NetworkViewCoordinatorAdd : ICommand
{
    #region ICOMMAND IMPLEMENTATION
    public event EventHandler? CanExecuteChanged;

    /// <summary>
    /// A null command parameter makes this return false, and WPF disables a control bound to a
    /// command whose CanExecute is false.
    /// </summary>
    public bool CanExecute(object? c) => c is not null;

    public void Execute(object? parameter)
    {
        
    }
    #endregion ICommand IMPLEMENTATION

}
