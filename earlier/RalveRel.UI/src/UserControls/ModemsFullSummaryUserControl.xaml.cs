/*
 * Code-behind for the full modem summary view; construction only builds the visual tree declared
 * in its XAML.
 */
using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction logic for ModemsFullSummaryUserControl.xaml.
    /// </summary>
    public partial class ModemsFullSummaryUserControl : UserControl
    {
        public ModemsFullSummaryUserControl()
        {
            InitializeComponent();
        }
    }
}
