/*
 * Holds language options: a list of cultures, which keeps its order, and a dictionary of flag
 * paths with string keys.
 */
using System.Globalization;
using System.Collections.Generic;
using System.Text.Json.Serialization;

#nullable disable

namespace RalveRel.UI.Core.Dto
{
    public record LanguageSettings
    {
        #region Public Properties

        private readonly Dictionary<string, string> _flagPaths;
        private readonly LinkedList<CultureInfo> _languages;

        /// <summary>
        /// Init-only stops these collections from being replaced, but their contents can still be
        /// changed, and record equality compares them by reference.
        /// </summary>
        public Dictionary<string, string> FlagPaths { get => _flagPaths; init => _flagPaths = value; }
        public LinkedList<CultureInfo> Languages { get => _languages; init => _languages = value; }

        #endregion Public Properties
    }
}
