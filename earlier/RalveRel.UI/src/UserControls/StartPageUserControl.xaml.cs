using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction Logic for StartPageUserControl.xaml.
    /// </summary>
    public partial class StartPageUserControl : UserControl
    {
        /// <summary>
        /// Builds the start page from its XAML markup.
        /// </summary>
        public StartPageUserControl()
        {
            InitializeComponent();
        }
    }
}
