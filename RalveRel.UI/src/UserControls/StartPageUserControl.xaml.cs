/*
 * Code-behind for the start page; the view model passed in becomes the DataContext its XAML
 * bindings resolve against.
 */
using System.Windows.Controls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.UserControls
{
    public partial class StartPageUserControl : UserControl
    {
        public StartPageUserControl(StartPageUserControlViewModel vm)
        {
            InitializeComponent();
            // Data Context
            DataContext = vm;
        }
    }
}
