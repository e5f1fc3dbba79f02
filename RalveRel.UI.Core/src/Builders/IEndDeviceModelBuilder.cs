/*
 * Adds a building-information step to the view-model builder chain; it takes an end device and
 * returns this builder so calls can be chained before GetResult.
 */
using RalveRel.Enterprise.Common.Entities;

#nullable disable

namespace RalveRel.UI.Core.Builders
{
    public interface IEndDeviceModelBuilder<TEndDeviceViewModel>
        : IViewModelBuilder<TEndDeviceViewModel>
        where TEndDeviceViewModel : ViewModelBase
    {
        #region Public Methods

        IEndDeviceModelBuilder<TEndDeviceViewModel> AddBuildingInformation(IEndDevice endDevice);

        #endregion Public Methods
    }
}
