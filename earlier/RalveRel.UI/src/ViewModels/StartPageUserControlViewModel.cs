/*
 * Start page view model exposing two command slots, Create and Load, which raise no change
 * notification.
 */
using RalveRel.UI.Core;

using System.Windows.Input;

namespace RalveRel.UI.ViewModels;

public class StartPageUserControlViewModel : ViewModelBase
{
    #region Commands
    public ICommand? Create { get; set; }

    public ICommand? Load { get; set; }

    #endregion
}
