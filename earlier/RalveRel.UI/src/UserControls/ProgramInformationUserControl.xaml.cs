/*
 * Code-behind for the program information view; its constructor only loads the XAML-declared
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ProgramInformationUserControl.xaml.
    /// </summary>
    public partial class ProgramInformationUserControl : UserControl
    {
        public ProgramInformationUserControl()
        {
            InitializeComponent();

        }
    }
}
