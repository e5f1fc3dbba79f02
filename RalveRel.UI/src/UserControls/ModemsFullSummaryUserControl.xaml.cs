/*
 * Code-behind for the full modem summary view, bound through DataContext to the
 * ModemsSummaryUserControlViewModel given to its constructor.
 */
using System.Windows.Controls;
using RalveRel.UI.ViewModels;

namespace RalveRel.UI.UserControls
{
    public partial class ModemsFullSummaryUserControl : UserControl
    {
        public ModemsFullSummaryUserControl(ModemsSummaryUserControlViewModel vm)
        {
            InitializeComponent();
            // Data Context
            DataContext = vm;
        }
    }
}
