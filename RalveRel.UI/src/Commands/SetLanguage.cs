#region

using System;
using System.Windows.Input;
using RalveRel.UI.Core;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.Events;
using RalveRel.UI.Core.Extensions;
using RalveRel.UI.Language;
using RalveRel.UI.ViewModels;

#endregion

namespace RalveRel.UI.Commands
{
    /// <summary>
    /// Command responsible for language change of the application
    /// </summary>
    public sealed class SetLanguage : ICommand
    {
        private readonly LanguageSettings _languageSettings;

        public SetLanguage(LanguageSettings languageSettings)
        {
            _languageSettings = languageSettings;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        /// <summary>
        /// CanExecute => returns true
        /// </summary>
        /// <param name="c">ICommand</param>
        public bool CanExecute(object c)
        {
            return true;
        }

        /// <summary>
        /// Sets the language to next available in language setting, updates flag and title
        /// </summary>
        /// <param name="parameter">object</param>
        public void Execute(object parameter)
        {
            // Only the main window view model is accepted, because its flag and title are updated
            // below.
            if (!(parameter is MainWindowViewModel mainWindowViewModel)) return;
            // Find matches the current culture by equality. A culture that is not in the list
            // gives null and throws below instead of switching.
            var currentLang = _languageSettings.Languages.Find(TranslationSource.Instance.CurrentCulture);
            if (currentLang == null) throw new ApplicationException(nameof(currentLang));
            // Next is an extension from RalveRel.UI.Core.Extensions, so any step past the last
            // node, cs-CZ to en-GB and onward, depends on its shown behaviour there.
            TranslationSource.Instance.CurrentCulture = currentLang.Next().Value;
            // The new culture's Name must be a key in FlagPaths.
            mainWindowViewModel.Flag = _languageSettings.FlagPaths[TranslationSource.Instance.CurrentCulture.Name];
            // Assumes the current user control's DataContext derives from ViewModelBase; any other
            // DataContext throws InvalidCastException, and a null one gives a
            // NullReferenceException on the next line.
            var viewModel = (ViewModelBase) mainWindowViewModel.CurrentUserControl.DataContext;
            // The title is rebuilt by the page's own view model after the culture has changed, so
            // it comes back in the new language.
            mainWindowViewModel.PageTitle = viewModel.CultureChanged();
        }
    }
}
