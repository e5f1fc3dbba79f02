/*
 * Turns an enum's declared values into their text names, for example to fill selection lists.
 */
using System;
using System.Collections.Generic;

namespace RalveRel.UI.Utilities
{
    public static class EnumHelper
    {
        public static IEnumerable<string> ValueStringCollection<TEnum>()
            where TEnum : Enum
        {
            // Values come lazily, in ascending order of their underlying numbers, each time the
            // sequence is enumerated.
            foreach (var value in Enum.GetValues(typeof(TEnum)))
                yield return value.ToString();
        }
    }
}
