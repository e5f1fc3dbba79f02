/*
 * Gives the program information page its title, translated into the current language each time the
 * culture changes.
 */
using RalveRel.UI.Constants;
using RalveRel.UI.Core;
using RalveRel.UI.Language;

namespace RalveRel.UI.ViewModels
{
    public class ProgramInformationUserControlViewModel : ViewModelBase
    {
        public override string CultureChanged()
        {
            return TranslationSource.Instance[PageTitles.ProgramInformation];
        }
    }
}
