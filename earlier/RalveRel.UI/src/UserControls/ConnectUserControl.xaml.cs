using System.Windows.Controls;

namespace RalveRel.UI.UserControls
{
    /// <summary>
    /// Interaction Logic for ConnectUserControl.xaml
    /// </summary>
    public partial class ConnectUserControl : UserControl
    {
        /// <summary>
        /// Builds the connect page from its XAML markup.
        /// </summary>
        public ConnectUserControl()
        {
            InitializeComponent();
        }
    }
}
