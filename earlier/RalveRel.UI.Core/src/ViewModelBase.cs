/*
 * Base class for view models that raise PropertyChanged; when no name is passed, the caller's
 * member name goes into the event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalveRel.UI.Core
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        string _pageTitle = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// By default this returns the current page title unchanged; derived view models may
        /// override it.
        /// </summary>
        public virtual string CultureChanged() => PageTitle;
        public virtual void OnPropertyChanged([CallerMemberName] string propName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
    }
}
