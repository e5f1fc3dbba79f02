/*
 * Exposes the start page's Create and Load commands, which are assigned from outside.
 */
using System.Windows.Input;
using RalveRel.UI.Core;

namespace RalveRel.UI.ViewModels
{
    public class StartPageUserControlViewModel : ViewModelBase
    {
        public ICommand Create { get; set; }
        public ICommand Load { get; set; }
    }
}
