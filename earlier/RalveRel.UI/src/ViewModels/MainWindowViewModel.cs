/*
 * Main window view model holding the top-level command slots, the user control currently shown and
 * a flag string. All of these are plain auto-properties that raise no change notification.
 */
using RalveRel.UI.Core;
using RalveRel.UI.Core.Events;

using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.ViewModels;

public class MainWindowViewModel : ViewModelBase
{
    #region Commands.

    public ICommand? Connect { get; set; }

    public ICommand? JsonExport { get; set; }

    public ICommand? LoadModemsFullSummaryView { get; set; }

    public ICommand? LoadNetworkView { get; set; }

    public ICommand? SetLanguage { get; set; }

    public ICommand? ShowInformation { get; set; }

    public ICommand? SwitchToHomePage { get; set; }

    #endregion


    #region Properties.

    public System.Windows.Controls.UserControl? CurrentUserControl { get; set; }

    public string? Flag { get; set; }

    #endregion Properties.
}
