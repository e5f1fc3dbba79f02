/*
 * Empty view model for the program information view; all of its behaviour comes from
 * ViewModelBase.
 */
using RalveRel.UI.Core;

namespace RalveRel.UI.ViewModels;

public class ProgramInformationUserControlViewModel : ViewModelBase
{
}
