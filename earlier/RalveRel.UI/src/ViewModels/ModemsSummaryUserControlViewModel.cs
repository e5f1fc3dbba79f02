/*
 * View model for the modem summary view. It holds two double-click command slots and the
 * coordinator and end-device info sequences it lists.
 */
using RalveRel.UI.Core;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Events;

using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Threading;

namespace RalveRel.UI.ViewModels;

public class ModemsSummaryUserControlViewModel : ViewModelBase
{
    #region Commands

    public ICommand? CoordinatorDoubleClick { get; set; }

    public ICommand? EndDeviceDoubleClick { get; set; }

    #endregion

    #region Properties

    public IEnumerable<CoordinatorInfo>? Coordinator { get; set; }

    public IEnumerable<EndDeviceInfo>? EndDevices { get; set; }

    #endregion

    #region View loading.

    public override string CultureChanged()
    {
        // Any call throws NotImplementedException, so code that refreshes cultures across view
        // models has to skip this one.
        throw new NotImplementedException("This user control ViewModel shouldn't support this method.");
    }

    #endregion
}
