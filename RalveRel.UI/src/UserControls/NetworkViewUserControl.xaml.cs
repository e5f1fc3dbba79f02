/*
 * Handles drag-and-drop of modems between the coordinator and end-device lists and passes each
 * accepted drop to NetworkUserControlViewModel, which owns both lists. A mouse-down on a row
 * starts a Move drag that carries the row's ModemName. The drop handlers read that ModemName back
 * and ignore it while the matching delete mode is visible or when it is already in the target
 * list. Otherwise they call the view model to move it. Exceptions thrown during a drop are shown
 * in a message box instead of propagating.
 */
using RalveRel.UI.Core.Dto;
using RalveRel.UI.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace RalveRel.UI.UserControls
{
    public partial class NetworkViewUserControl : UserControl
    {
        public NetworkViewUserControl(NetworkUserControlViewModel vm)
        {
            InitializeComponent();
            // Data Context
            DataContext = vm;
        }
        /// <summary>
        /// Marks the drag as a move on entry, the effect the rows start it with, so the target
        /// accepts the drop.
        /// </summary>
        private void ScrollViewer_PreviewDragEnter(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// Handling the tunnelling drag-over here keeps elements inside the scroll viewer from
        /// receiving it and changing the drop effect set on entry.
        /// </summary>
        private void ScrollViewer_PreviewDragOver(object sender, DragEventArgs e)
        {
            e.Handled = true;
        }

        private void OnCoordinatorDrop(object sender, DragEventArgs e)
        {
            if (DataContext is NetworkUserControlViewModel vm)
            {
                // No drop is accepted while the coordinator list is in delete mode.
                if (vm.IsCoordinatorDeleteMode == Visibility.Visible) return;
                // drag & drop
                try
                {
                    // GetData returns null when the drag carries no ModemName, and the type test
                    // below then skips it.
                    var obj = e.Data.GetData(typeof(ModemName));
                    if (obj is ModemName dropTarget)
                    {
                        // A modem already among the end devices is ignored, compared by
                        // ModemName's own equality. Otherwise the view model adds it as an end
                        // device and empties the coordinator list.
                        if (vm.EndDevices.Contains(dropTarget)) return;
                        vm.OnNewEndDevice(dropTarget);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, exc.ToString(), MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Passing the row's ModemName as the drag data lets the drop handlers recover it with
        /// GetData(typeof(ModemName)); DoDragDrop blocks until the drag ends.
        /// </summary>
        private void OnCoordinatorMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is StackPanel stackPanel)
            {
                if (stackPanel.DataContext is ModemName draggableObject)
                {
                    DragDrop.DoDragDrop(stackPanel, draggableObject, DragDropEffects.Move);
                }
            }
        }

        private void OnEndDeviceDrop(object sender, DragEventArgs e)
        {
            if (DataContext is NetworkUserControlViewModel vm)
            {
                if (vm.IsEndDeviceDeleteMode == Visibility.Visible) return;
                // CanDrop is false once any coordinator exists, so at most one modem can become
                // coordinator through this drop.
                if (!vm.CanDrop) return;
                // drag & drop
                try
                {
                    var obj = e.Data.GetData(typeof(ModemName));
                    if (obj is ModemName dropTarget)
                    {
                        // A modem already in Coordinators is skipped; otherwise the view model
                        // moves it from the end devices to the coordinators.
                        if (vm.Coordinators.ToList().Contains(dropTarget)) return;
                        vm.OnNewCoordinator(dropTarget);
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, exc.ToString(), MessageBoxButton.OK);
                }
            }

        }

        private void OnEndDeviceMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is StackPanel stackPanel)
            {
                if (stackPanel.DataContext is ModemName draggableObject)
                {
                    DragDrop.DoDragDrop(stackPanel, draggableObject, DragDropEffects.Move);
                }
            }
        }
    }
}
