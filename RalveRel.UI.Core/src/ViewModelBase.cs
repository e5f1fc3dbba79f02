/*
 * Provides validation error tracking and property change notification for view models.
 * ErrorsViewModel keeps, per property name, a map from error key to message. It raises
 * ErrorsChanged after each add and after each clean that removed something, so bound views can ask
 * GetErrors again. ViewModelBase raises PropertyChanged, by default with the calling member's
 * name, and holds a page title that CultureChanged returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RalveRel.UI.Core
{
    public class ErrorsViewModel : INotifyDataErrorInfo
    {
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// This is true while any property has an entry. An entry is created only together with its
        /// first error and is removed whole, so no empty entries linger.
        /// </summary>
        public bool HasErrors => _propertyErrors.Any();

        /// <summary>
        /// The outer key is the property name and the inner key names one rule. The value is the
        /// message shown for that rule.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _propertyErrors = new();

        public void AddError(string propertyName, string errorKey, string errorMessage)
        {
            // Null names are ignored because a dictionary key can't be null.
            if (propertyName == null)
            {
                return;
            }
            if (!_propertyErrors.ContainsKey(propertyName))
            {
                _propertyErrors.Add(propertyName, new Dictionary<string, string>());
            }
            // Adding a key that is already recorded for this property throws ArgumentException
            // before the event is raised. Callers can check GetErrorsKeys or call CleanErrors
            // first.
            _propertyErrors[propertyName].Add(errorKey, errorMessage);
            OnErrorsChanged(propertyName);
        }

        /// <summary>
        /// Removes the errors for the specified property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        public void CleanErrors(string propertyName)
        {
            if (propertyName == null)
            {
                return;
            }
            // The event is raised only when an entry was removed, so cleaning a property with no
            // errors stays silent.
            if (_propertyErrors.Remove(propertyName))
            {
                OnErrorsChanged(propertyName);
            }
        }

        /// <summary>
        /// Returns a new list of messages. It is empty for null or unknown names, so callers can
        /// enumerate it without checks.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            return GetErrorsInternal(this, propertyName);
            static List<string> GetErrorsInternal(ErrorsViewModel viewModel, string propertyName)
            {
                if (propertyName == null)
                {
                    return new List<string>();
                }
                return viewModel._propertyErrors.ContainsKey(propertyName) ?
                    viewModel._propertyErrors[propertyName].Values.ToList() :
                    new List<string>();
            }
        }

        /// <summary>
        /// Shows which rule keys currently fail for a property, for example to avoid adding the
        /// same key twice.
        /// </summary>
        public IEnumerable<string> GetErrorsKeys(string propertyName)
        {
            return GetErrorsKeysInternal(this, propertyName);

            static List<string> GetErrorsKeysInternal(ErrorsViewModel viewModel, string propertyName)
            {
                if (propertyName == null)
                {
                    return new List<string>();
                }
                return viewModel._propertyErrors.ContainsKey(propertyName) ?
                    viewModel._propertyErrors[propertyName].Keys.ToList() :
                    new List<string>();
            }
        }

        /// <summary>
        /// This is public, so code outside the class can also raise a refresh for one property.
        /// </summary>
        public void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }

    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion // Events
        #region Public Properties to use changing language
        private string _pageTitle;
        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                // The name is passed as a literal, and the event is raised on every set, even when
                // the value is unchanged.
                OnPropertyChanged("PageTitle");
            }
        }
        #endregion // Public Properties
        #region Public methods
        /// <summary>
        /// The base version just returns the current title. Derived view models can override it.
        /// </summary>
        public virtual string CultureChanged()
        {
            return PageTitle;
        }
        #endregion
        #region Property change notification
        /// <summary>
        /// When propName is omitted, CallerMemberName fills it with the calling member's name.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
    }
}
