/*
 * Carries the control to show and its page title for a content change.
 */
using System;
using System.Windows.Controls;

namespace RalveRel.UI.Core.Events
{
    public class ChangeViewEventArgs : EventArgs
    {
        public UserControl NewUserControl { get; set; }
        public string PageTitle { get; set; }
    }
}
