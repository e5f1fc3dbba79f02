using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction Logic for EndDeviceUserControl.xaml.
    /// </summary>
    public partial class EndDeviceUserControl : UserControl
    {
        /// <summary>
        /// Builds the end device editor from its XAML markup.
        /// </summary>
        public EndDeviceUserControl()
        {
            InitializeComponent();
        }
    }
}
