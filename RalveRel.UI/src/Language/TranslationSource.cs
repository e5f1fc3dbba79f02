using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace RalveRel.UI.Language
{
    /// <summary>
    /// The program's texts in the current culture. Views bind to the indexer, which is refreshed
    /// when the culture changes; a key without a text gives the key itself.
    /// </summary>
    public sealed class TranslationSource : INotifyPropertyChanged
    {
        private static readonly ResourceManager _resourceManager = new(typeof(TranslationSource));
        private CultureInfo _currentCulture = CultureInfo.CurrentUICulture;

        public static TranslationSource Instance { get; } = new();

        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string key] => _resourceManager.GetString(key, _currentCulture) ?? key;

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            set
            {
                _currentCulture = value;
                // "Item[]" tells every indexer binding to read its text again.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            }
        }
    }
}
