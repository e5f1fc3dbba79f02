/*
 * Code-behind for the coordinator view; the view model passed in becomes the DataContext its XAML
 * bindings resolve against.
 */
using System.Windows.Controls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.UserControls
{
    public partial class CoordinatorUserControl : UserControl
    {
        public CoordinatorUserControl(CoordinatorUserControlViewModel vm)
        {
            InitializeComponent();
            // Data Context
            DataContext = vm;
        }
    }
}
