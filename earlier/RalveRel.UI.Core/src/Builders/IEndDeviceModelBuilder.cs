/*
 * Adds an end-device step to the fluent view-model builder contract.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.UI.Core.Builders
{
    public interface IEndDeviceModelBuilder<TEndDeviceViewModel> : IViewModelBuilder<TEndDeviceViewModel> where TEndDeviceViewModel : ViewModelBase
    {
        /// <summary>
        /// Call this before the base steps, because those return the base interface, which lacks
        /// this method.
        /// </summary>
        IEndDeviceModelBuilder<TEndDeviceViewModel> AddBuildingInformation(IEndDevice endDevice);
    }
}
