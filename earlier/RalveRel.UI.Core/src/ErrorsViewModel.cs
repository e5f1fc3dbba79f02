/*
 * Stores validation errors for INotifyDataErrorInfo in two levels: property name, then an error
 * key, then the messages under that key. AddError creates both levels on demand and raises
 * ErrorsChanged. CleanErrors drops every key of a property at once. HasErrors is true while any
 * property has an entry, and GetErrors hands bound views one list per key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace RalveRel.UI.Core
{
    public class ErrorsViewModel : INotifyDataErrorInfo
    {
        /// <summary>
        /// Both levels use ordinal keys, so "Name" and "name" count as different properties.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, List<string>>> _propertyErrors = new(StringComparer.Ordinal);

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public bool HasErrors => _propertyErrors.Count != 0;

        public void AddError(string propertyName, string errorKey, string errorMessage)
        {
            // Blank property names are ignored; errorKey is not checked and must be non-null for
            // the dictionary lookup.
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return;
            }

            if (!_propertyErrors.TryGetValue(propertyName, out Dictionary<string, List<string>> errorDictionary))
            {
                errorDictionary = new Dictionary<string, List<string>>(StringComparer.Ordinal);
                _propertyErrors.Add(propertyName, errorDictionary);
            }

            if (!errorDictionary.TryGetValue(errorKey, out List<string> errors))
            {
                errors = new List<string>();
                errorDictionary.Add(errorKey, errors);
            }

            // Duplicates are kept, so adding the same message twice lists it twice.
            errors.Add(errorMessage);
            OnErrorsChanged(propertyName);
        }

        /// <summary>
        /// Raises ErrorsChanged when the property had errors, so bound views drop them.
        /// </summary>
        public void CleanErrors(string propertyName)
        { 
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return;
            }
         
            if (_propertyErrors.Remove(propertyName))
            {
                OnErrorsChanged(propertyName);
            }
        }

        public IEnumerable GetErrors(string propertyName)
        {
            if (!string.IsNullOrWhiteSpace(propertyName) && _propertyErrors.TryGetValue(propertyName, out var propertyErrors))
            {
                // Returns the lists themselves, not flattened strings, so each item a view sees is
                // a List<string>.
                return propertyErrors.Values;
            }

            return new HashSet<List<string>>();
        }

        public IEnumerable<string> GetErrorsKeys(string propertyName)
        {
            if (!string.IsNullOrWhiteSpace(propertyName) && _propertyErrors.TryGetValue(propertyName, out var propertyErrors))
            {
                return propertyErrors.Keys;
            }

            return Array.Empty<string>();
        }

        public void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
