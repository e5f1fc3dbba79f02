/*
 * Carries the control to show and its page title to handlers of
 * DynamicContentChangeEvents.ChangeDynamicContent.
 */
using System;
using System.Windows.Controls;

#nullable enable

namespace RalveRel.UI.Core.Events
{
    public class ChangeViewEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored exactly as passed in.
        /// </summary>
        public ChangeViewEventArgs(UserControl userControl, string pageTitle)
        {
            PageTitle = pageTitle;
            NewUserControl = userControl;
        }

        public UserControl NewUserControl { get; set; }
        public string PageTitle { get; set; }

    }
}
