/*
 * Static event that any code can raise to swap the displayed content; handlers receive a null
 * sender because no instance owns the event.
 */
using System;

namespace RalveRel.UI.Core.Events
{
    public static class DynamicContentChangeEvents
    {
        public static event EventHandler<ChangeViewEventArgs> ChangeDynamicContent;

        public static void OnDynamicChange(ChangeViewEventArgs e)
        {
            EventHandler<ChangeViewEventArgs> loads = DynamicContentChangeEvents.ChangeDynamicContent;
            if (loads != null)
            {
                loads(null, e);
            }
        }
    }
}
