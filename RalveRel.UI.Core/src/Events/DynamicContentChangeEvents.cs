/*
 * Static hub through which any code raises ChangeDynamicContent, passing a new view and title to
 * every subscriber.
 */
using System;
using System.Windows.Controls;
using RalveRel.Enterprise.Common.Entities;

#nullable enable

namespace RalveRel.UI.Core.Events
{
    public static class DynamicContentChangeEvents
    {
        public static event EventHandler<ChangeViewEventArgs>? ChangeDynamicContent;
        public static void OnDynamicChange (ChangeViewEventArgs e)
        {
            // Nothing happens without subscribers; the sender is a new object, not the caller.
            ChangeDynamicContent?.Invoke(new object(), e);
        }
    }
}
