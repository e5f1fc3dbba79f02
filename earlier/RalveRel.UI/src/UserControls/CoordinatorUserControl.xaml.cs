/*
 * Code-behind for the coordinator view; its constructor only builds the content declared in XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction Logic for CoordinatorUserControl.xaml.
    /// </summary>
    public partial class CoordinatorUserControl : UserControl
    {
        public CoordinatorUserControl()
        {
            InitializeComponent();
        }
    }
}
