/*
 * Bindable state of the main window: the user control shown in the content area, a Flag string,
 * and commands for connecting, export, navigation, language and information.
 */
using System.Windows.Controls;
using System.Windows.Input;
using RalveRel.UI.Core;

namespace RalveRel.UI.ViewModels
{
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Replaced through MainWindow.OnChangeView whenever the content-change event fires, and
        /// its setter notifies the view.
        /// </summary>
        private UserControl _currentUserControl;
        private string _flag;

        public ICommand Connect { get; set; }

        public UserControl CurrentUserControl
        {
            get => _currentUserControl;
            set
            {
                _currentUserControl = value;
                OnPropertyChanged(nameof(CurrentUserControl));
            }
        }

        public string Flag
        {
            get => _flag;
            set
            {
                _flag = value;
                OnPropertyChanged(nameof(Flag));
            }
        }
        
        /// <summary>
        /// Commands raise no change notification. They are assigned by the builder before
        /// MainWindow sets the DataContext, so bindings see them on first read.
        /// </summary>
        public ICommand JsonExport { get; set; }
        public ICommand LoadModemsFullSummaryView { get; set; }
        public ICommand LoadNetworkView { get; set; }
        public ICommand SetLanguage { get; set; }
        public ICommand ShowInformation { get; set; }
        public ICommand SwitchToHomePage { get; set; }
    }
}
