/*
 * Builds the main window's view model through an injected builder chain and binds it as
 * DataContext. It then follows a static content-change event to swap the shown user control and
 * page title.
 */
using System.Windows;
using RalveRel.UI.Core.Builders;
using RalveRel.UI.Core.Events;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI
{
    public partial class MainWindow
    {
        public MainWindow(IViewModelBuilder<MainWindowViewModel> mainWindowVmBuilder)
        {
            this.InitializeComponent();
            var vm = mainWindowVmBuilder
                .AssignCommands()
                .SetUpProps()
                .GetResult();

            this.DataContext = vm;
            // The subscription is to a static event, so the window stays referenced by it for as
            // long as the handler is attached.
            DynamicContentChangeEvents.ChangeDynamicContent += OnChangeView;
        }

        public void OnChangeView(object? sender, ChangeViewEventArgs e)
        {
            if(DataContext is not MainWindowViewModel mainWindowViewModel) return;
            mainWindowViewModel.CurrentUserControl = e.NewUserControl;
            mainWindowViewModel.PageTitle = e.PageTitle;
        }
    }
}
