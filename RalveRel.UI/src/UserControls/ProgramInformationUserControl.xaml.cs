/*
 * Code-behind for the program information view; the view model passed in becomes the DataContext
 * its XAML bindings read from.
 */
using System.Windows.Controls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.UserControls
{
    public partial class ProgramInformationUserControl : UserControl
    {
        public ProgramInformationUserControl(ProgramInformationUserControlViewModel vm)
        {
            InitializeComponent();
            // Data Context
            DataContext = vm;
        }
    }
}
