using System.Windows.Controls;

namespace RalveRel.UI.UserControls;

/// <summary>
/// Interaction Logic for NetworkViewUserControl.xaml.
/// </summary>
public partial class NetworkViewUserControl : UserControl
{
    /// <summary>
    /// Builds the network editing page from its XAML markup.
    /// </summary>
    public NetworkViewUserControl()
    {
        InitializeComponent();
    }
}
