using System.Windows;

namespace RalveRel.UI;

public partial class App : Application
{
}
