/*
 * Defines a fluent builder for view models: AssignCommands and SetUpProps return the builder for
 * chaining, and GetResult hands back the finished view model.
 */
#nullable disable

namespace RalveRel.UI.Core.Builders
{
    public interface IViewModelBuilder<TBuildedViewModel> where TBuildedViewModel : ViewModelBase
    {
        #region Public Methods

        IViewModelBuilder<TBuildedViewModel> AssignCommands();

        TBuildedViewModel GetResult();

        IViewModelBuilder<TBuildedViewModel> SetUpProps();

        #endregion Public Methods
    }
}
