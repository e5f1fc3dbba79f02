/*
 * Fluent builder contract: each configuration step returns the builder so calls chain, and
 * GetResult yields the built view model.
 */
namespace RalveRel.UI.Core.Builders
{
    public interface IViewModelBuilder<TBuildedViewModel> where TBuildedViewModel : ViewModelBase
    {
        IViewModelBuilder<TBuildedViewModel> AssignCommands();
        IViewModelBuilder<TBuildedViewModel> SetUpProps();
        TBuildedViewModel GetResult();
    }
}
