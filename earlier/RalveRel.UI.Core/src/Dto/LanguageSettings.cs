/*
 * Groups the available cultures, kept in a linked list, with flag image paths keyed by string.
 */
using System.Collections.Generic;
using System.Globalization;

namespace RalveRel.UI.Core.Dto
{
    public record LanguageSettings
    {
        public Dictionary<string, string> FlagPaths { get; init; }
        public LinkedList<CultureInfo> Languages { get; init; }

        public override string ToString() => $"{nameof(Languages)}: {Languages}";
    }
}
