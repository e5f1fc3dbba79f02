using RalveRel.UI.Core.Events;

using System.Windows;

namespace RalveRel.UI;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    /// <summary>
    /// Handler for view change requests; the body takes no action on the arguments.
    /// </summary>
    public void OnChangeView(object? sender, ChangeViewEventArgs e)
    {
    }
}
